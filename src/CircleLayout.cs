/*
 * Places numberOfObjects prefab clones evenly around a circle at scene start, tagging each "Coin"
 * so both kite scripts can find them, and parents them under coinarray.
 */
using UnityEngine;
[System.Serializable] public class CircleLayout : MonoBehaviour {
    public GameObject prefab;
    public int numberOfObjects = 20;
    public int offset;
    public int radius = 5;
    public GameObject coinarray;

    public void Start()
    {
        for (int i = 0; i < numberOfObjects; i++)
        {
            float angle = i * Mathf.PI * 2 / numberOfObjects;
            // offset is added before scaling, so the centre moves by offset*radius: 20 clones,
            // radius 5 and offset 2 sit 18 degrees apart around x=10, y=0.
            Vector3 pos = new Vector3(Mathf.Cos(angle)+offset, Mathf.Sin(angle), 0) * radius;
            GameObject go;
            go = (GameObject)Instantiate(prefab, pos, Quaternion.identity);
            go.gameObject.tag = "Coin";
            go.transform.parent = coinarray.transform;
        }
    }
    public void Update () {
	
	}
}
