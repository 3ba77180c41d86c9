using UnityEngine;

[System.Serializable]
public class etagenInfoScript : MonoBehaviour
{
   textScript tS_;
   bool init;
   public GameObject etagenPrefab;
   public GameObject camera_;
   float timer;

    public  virtual void Start()
    {
        tS_ = (textScript) GameObject.Find("Main").GetComponent(typeof(textScript));
        camera_ = GameObject.Find("Camera");
    }

    public  virtual void Update()
    {
        // The labels are built on the first frame where textScript has loaded text.
        if (!init)
            if (tS_.text.Length > 0)
                CreateEtagen();

        // Activate sets the timer to 4 s. Once it runs out, the panel is parked far off-screen
        // every frame.
        timer = timer - Time.deltaTime;
        if (!(timer >= 0))
        {
            int x = -99999;
            Vector3 position = transform.position;
            position.x = x;
            transform.position = position;
        }
    }

    public  virtual void Activate()
    {
        timer = 4.000000f;
    }

    public  virtual void CreateEtagen()
    {
        // Creates 109 labels for i = 2 to 110, spaced 2 units apart from y 4 to 220. Label i reads
        // floor[i-2], so floor needs at least 109 entries.
        for (int i = 2; i <= 110; i++)
        {
            GameObject newEtagen;
            Vector3 position = new Vector3(0, i * 2, 0);
            newEtagen = (GameObject) Instantiate(etagenPrefab, position, Quaternion.identity);
            newEtagen.transform.parent = this.gameObject.transform;

            TextMesh etagenText;
            etagenText =
                (TextMesh) newEtagen.transform.Find("TextEtage").GetComponent(typeof(TextMesh));
            etagenText.text = tS_.floor[i-2];
        }
        init = true;
    }

    public  virtual void FollowCam()
    {
        if (!(timer >= 0))
            return;

        float camZ = Mathf.Abs(camera_.transform.position.z);
        // This is the world point at the screen's right edge, at the camera's depth.
        Vector3 worldToCam = ((Camera) camera_.GetComponent(typeof(Camera))).ScreenToWorldPoint(new Vector3(Screen.width - 1, 0, camZ));

        float movePos = worldToCam.x;
        Vector3 position = transform.position;
        position.x = movePos;
        transform.position = position;

        // In the last second the panel slides right by up to 20 units. For example, timer 0.5
        // shifts it by 10.
        if (!(timer >= 1))
        {
            movePos = worldToCam.x+(20-(timer*20));
            position = transform.position;
            position.x = movePos;
            transform.position = position;
        }
    }

    public  virtual void Main()
    {
    }
}
