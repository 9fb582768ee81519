/*
 * Scales the sprite's transform so it fills the main orthographic camera's view, dividing the
 * visible world size by the sprite's own size in world units.
 */
using UnityEngine;

public class localscale : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;

    // Use this for initialization
    void Start () {
		
		//get the bounds
		float cameraHeight = Camera.main.orthographicSize * 2;
		// Width follows the screen aspect: orthographic size 5 at 1920x1080 gives a height of 10
		// and a width of about 17.78 units.
		float cameraWidth = cameraHeight * Screen.width / Screen.height;
		
		Sprite s = spriteRenderer.sprite;
		float spriteWidth = s.textureRect.width / s.pixelsPerUnit;
		float spriteHeight = s.textureRect.height / s.pixelsPerUnit;
		
		//scale sprite
		spriteRenderer.transform.localScale = new Vector3(cameraWidth / spriteWidth, cameraHeight / spriteHeight);
		
	}
}
