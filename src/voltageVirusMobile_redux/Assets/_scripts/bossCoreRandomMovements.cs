/*
 * Animates a boss core. Each frame, the head's local x and y rotation is steered up or down by
 * Perlin noise sampled over game time and clamped to the public limits. roar and playAngry queue
 * LeanTween sway and jaw tweens that run once per call.
 */
using UnityEngine;

public class bossCoreRandomMovements : MonoBehaviour {
	
	private gameCtrl hook;
	
    // current head rotation
    private float 	xRot;
    private float 	yRot;
	
    public float 	xRotMax		= 5.0f;
    public float 	xRotMin		= -10.0f;

    public float  	yRotMax		= 5.0f;
    public float 	yRotMin 	= -5.0f;

    public float 	rotateSpeed	= 5.0f;
	
	/// <summary>
	/// Multiplies game time before noise sampling; larger values make the head change direction
	/// more often.
	/// </summary>
	public float	movementFreq	= 1.0f;
	
	
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
	}
	
	// Update is called once per frame
	void Update () {
		moveHead();
	}
	
	
	public GameObject jawA;
	public GameObject jawB;
	
	public void roar() {
		
		playAngry(35f);
		
		LeanTween.rotateZ(this.gameObject, 15.0f, 0.3f);
		LeanTween.rotateZ(this.gameObject, -15.0f, 0.6f).setDelay(0.3f);
		LeanTween.rotateZ(this.gameObject, 15.0f, 0.6f).setDelay(0.9f);
		LeanTween.rotateZ(this.gameObject, 0, 0.3f).setDelay(1.2f);
		
	}
	
	/// <summary>
	/// Opens each jaw to rotMax degrees on local x and closes it twice, in four 0.5-second linear
	/// steps that end after 2 seconds. Does nothing unless both jaws are assigned.
	/// </summary>
	public void playAngry(float rotMax = 25) {
		
		
		if(jawA != null && jawB != null) {
			
			LeanTween.rotateLocal(jawA, new Vector3(rotMax,0,0), 0.5f).setEase(LeanTweenType.linear);
			LeanTween.rotateLocal(jawA, new Vector3(0,0,0), 0.5f).setEase(LeanTweenType.linear).setDelay(0.5f);
			
			LeanTween.rotateLocal(jawA, new Vector3(rotMax,0,0), 0.5f).setEase(LeanTweenType.linear).setDelay(1.0f);
			LeanTween.rotateLocal(jawA, new Vector3(0,0,0), 0.5f).setEase(LeanTweenType.linear).setDelay(1.5f);
			
			
			LeanTween.rotateLocal(jawB, new Vector3(rotMax,0,0), 0.5f).setEase(LeanTweenType.linear);
			LeanTween.rotateLocal(jawB, new Vector3(0,0,0), 0.5f).setEase(LeanTweenType.linear).setDelay(0.5f);
			
			LeanTween.rotateLocal(jawB, new Vector3(rotMax,0,0), 0.5f).setEase(LeanTweenType.linear).setDelay(1.0f);
			LeanTween.rotateLocal(jawB, new Vector3(0,0,0), 0.5f).setEase(LeanTweenType.linear).setDelay(1.5f);
			
		}
		
	}
	
	
	
	
	
	
	
	
	void moveHead() {
		
			// The y sample uses shifted time and a different second coordinate, so the two axes do
			// not follow the same noise curve.
			float perlinX = Mathf.PerlinNoise (hook.getGameTime() * movementFreq, 5.6671f);
			float perlinY = Mathf.PerlinNoise (hook.getGameTime() * movementFreq + 13.1440f, 1.5671f);
		
        // Noise only chooses the direction; the speed is always rotateSpeed degrees per second.
        // With rotateSpeed 5 and a delta of 0.02, each axis moves 0.1 degree per frame until the
        // clamp holds x at -10 or 5.
        if (perlinX > .5)
        {
            xRot += rotateSpeed * hook.getDeltaTime();
        } else
        {
            xRot -= rotateSpeed * hook.getDeltaTime();
        }

        if (perlinY > .5)
        {
            yRot += rotateSpeed * hook.getDeltaTime();
        } else
        {
            yRot -= rotateSpeed  * hook.getDeltaTime();
        }


        xRot = Mathf.Clamp(xRot, xRotMin, xRotMax);
        yRot = Mathf.Clamp(yRot, yRotMin, yRotMax);


        // Rebuilt from the accumulated angles each frame, with z kept at 0.
        Quaternion headRotation = Quaternion.Euler(xRot, yRot, 0);
		
        transform.localRotation = headRotation;
		
    }
}
