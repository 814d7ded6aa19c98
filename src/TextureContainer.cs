/*
 * Holds a single Texture2D reference set by other code or the Inspector.
 */
using UnityEngine;

public class TextureContainer : MonoBehaviour 
{
	public Texture2D texture;
}
