/*
 * Spawns a jar prefab at this object's position at start and then every 13 frames. Each jar slides
 * 32 units over two seconds, alternating left and right, and is destroyed after 3.5 s.
 */
using UnityEngine;

public class GenerateJarScript : MonoBehaviour {

	int counter=0;
	bool direct;
	// Use this for initialization
	void Start () 
	{
		GenerateJars();
	}
	
	GameObject GenerateJars()
	{
		
		GameObject tempobj = Instantiate(Resources.Load("jar")) as GameObject;	
		 
		tempobj.transform.position = transform.position;
		if(direct)
			iTween.MoveTo(tempobj, iTween.Hash("x", tempobj.transform.position.x-32f, "time",2f, "easeType",iTween.EaseType.linear));
		else
			iTween.MoveTo(tempobj, iTween.Hash("x",tempobj.transform.position.x+32f, "time",2f, "easeType",iTween.EaseType.linear));
		
		direct=!direct;
		tempobj.name="jar";
		Destroy(tempobj,3.5f);
		return tempobj;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		counter++;
		// Spawning is counted in frames, so the rate follows the frame rate. At 60 fps that is
		// about 4.6 jars a second.
		if(counter>=13)
		{
			GenerateJars();
			counter=0;
		}
	}
}
