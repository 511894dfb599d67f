/*
 * Applies a saved texture choice to this object's renderer when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class AssignMaterial : MonoBehaviour
{
	public Material[] customTextures;

	public int setTexture;

    // INPUT CUSTOM TEXTURE
    public virtual void Start()
    {
        setTexture = PlayerPrefs.GetInt("TextureKite", 1);            
        // The saved index must lie within customTextures. With no saved value the index is 1, so
        // the array then needs at least two entries.
        renderer.material = customTextures[setTexture];
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
