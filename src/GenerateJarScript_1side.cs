/*
 * Spawns a jar prefab here at start and every 25 frames, all moving the same way over two seconds.
 * They go 54 units left when rightside is set, otherwise 52 units right, and each is destroyed
 * after 3 s.
 */
using UnityEngine;

public class GenerateJarScript_1side : MonoBehaviour {

	int counter=0;
	public bool rightside;
	// Use this for initialization
	void Start () 
	{
		GenerateJars();
	}
	
	GameObject GenerateJars()
	{
		
		GameObject tempobj = Instantiate(Resources.Load("jar")) as GameObject;	
		 
		tempobj.transform.position = transform.position;
		if(rightside)
			iTween.MoveTo(tempobj, iTween.Hash("x", tempobj.transform.position.x-54f, "time",2f, "easeType",iTween.EaseType.linear));
		else
			iTween.MoveTo(tempobj, iTween.Hash("x",tempobj.transform.position.x+52f, "time",2f, "easeType",iTween.EaseType.linear));
		
		tempobj.name="jar";
		Destroy(tempobj,3f);
		return tempobj;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		counter++;
		// Counted in frames, so at 60 fps this spawns 2.4 jars a second.
		if(counter>=25)
		{
			GenerateJars();
			counter=0;
		}
	}
}
