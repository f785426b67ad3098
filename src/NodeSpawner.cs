/*
 * Spawns notes while the static play flag is set, which Monkey's music start and stop control.
 * Once more than a second has passed since the last spawn, it creates a random prefab from Nodes.
 * That note is then moved linearly along the iTween path named by Path over six seconds.
 */
using UnityEngine;

public class NodeSpawner : MonoBehaviour
{

    public GameObject[] Nodes;
    public GameObject Path;
    private float time;

    private static bool play = false;
    public static void PlayMusic()
    {
        play = true;
    }

    public static void StopMusic()
    {
        play = false;
    }
	// Use this for initialization
    void Start()
    {
        // A static field keeps its value across scene loads, so Start clears it to begin each
        // scene silent.
        play = false;    
    }
	
	// Update is called once per frame
	void Update () {


        if (play)
        {
            if (Time.time - time > 1f)
            {
                GameObject obj = GameObject.Instantiate(Nodes[Random.Range(0, Nodes.Length)], transform.position, transform.rotation) as GameObject;
                iTween.MoveTo(obj, iTween.Hash("path", iTweenPath.GetPath(Path.name), "time", 6, "easetype", iTween.EaseType.linear));
                time = Time.time;
            }
        }

	}

   

}
