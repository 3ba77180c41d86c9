/*
 * Holds shared vertical layout values and caps the frame rate at 60 on Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class initScript : MonoBehaviour
{
	public bool debug;

	public float yOffset = 2f;

	public int yGround = 9;

	public virtual void Awake()
	{
		Application.targetFrameRate = 60;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
