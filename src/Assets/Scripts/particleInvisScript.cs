/*
 * When UpdateMe is called, plays the particle system while the root mesh renderer is visible and
 * stops it otherwise. Awake tags the object as Particle.
 */
#pragma warning disable 1591
[System.Serializable]
public class particleInvisScript : UnityEngine.MonoBehaviour {

public UnityEngine.ParticleSystem myParticle;
public UnityEngine.MeshRenderer myRootMeshRenderer;

public virtual void Awake()
{
this.gameObject.tag = "Particle";
}

public virtual void UpdateMe()
{
if (this.myRootMeshRenderer.isVisible)
{
if ((!this.myParticle.isEmitting))
{
// Passing true to Play and Stop includes child particle systems.
this.myParticle.Play(true);
}
}
else
{
if (this.myParticle.isEmitting == true)
{
this.myParticle.Stop(true);
}
}
}

}
#pragma warning restore 1591
