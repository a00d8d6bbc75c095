/*
 * Moves the object back and forth forever along x or y, depending on dir, with linear tweens that
 * each last speed seconds. It begins from wherever it is placed. On x it first goes to endx, then
 * complete1 and complete2 alternate it between startx and endx. On y it goes to endy, then
 * complete4 and complete3 alternate between endy and starty. Any other dir leaves it still.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour {

	public float starty;
	public float endy;
	public string dir="x";
	/// <summary>
	/// speed is a duration, not a rate, so larger values move slower. From 11 to -9 with speed 1,
	/// the object covers 20 units per second.
	/// </summary>
	public  float startx=11;
	public float endx=-9f;
	public float speed=1f;
	// Use this for initialization

	

	void Start () {

		if(dir=="x")
		iTween.MoveTo(gameObject,iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));

		if(dir=="y")
		iTween.MoveTo(gameObject,iTween.Hash("y",endy,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete4"));

	}

	void complete1()
	{
		
		iTween.MoveTo(gameObject,iTween.Hash("x",startx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete2"));
		
	}			
	void complete2()
	{
		
		iTween.MoveTo(gameObject,iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));
	}

	void complete3()
	{
		
		iTween.MoveTo(gameObject,iTween.Hash("y",starty,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete4"));
		
	}			
	void complete4()
	{
		
		iTween.MoveTo(gameObject,iTween.Hash("y",endy,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete3"));
	}
	
	
}
