/*
 * Scales this object's sprite to fill the main orthographic camera's view, stretched per axis or
 * uniformly, once on Start and, if ExecuteOnUpdate is set, again every FixedUpdate.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class AutoStretchSprite : MonoBehaviour
{
		public bool KeepAspectRatio = true;
		public bool ExecuteOnUpdate = true;
		
		void Start ()
		{
				Resize (KeepAspectRatio);
		}
		
		void FixedUpdate ()
		{
				if (ExecuteOnUpdate) {
						Resize (KeepAspectRatio);
				}
		}

		void Resize (bool keepAspect = false)
		{
				SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer> ();
				transform.localScale = new Vector3 (1f, 1f, 1f);

				float spriteWidth = spriteRenderer.sprite.bounds.size.x;
				float spriteHeight = spriteRenderer.sprite.bounds.size.y;

				float worldScreenHeight = Camera.main.orthographicSize * 2f;
				float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

				Vector3 newScale = new Vector3 (1f, 1f, 1f);
				if (keepAspect) {
						// View width comes from height and screen aspect, and uniform mode takes
						// the larger factor so the sprite covers the view: for a 10 by 17.78 view
						// and a 4 by 2 sprite the factors are 4.44 and 5, so both axes get 5.
						if (worldScreenWidth / spriteWidth > worldScreenHeight / spriteHeight) {
								newScale.x = worldScreenWidth / spriteWidth;
								// Both axes get the same factor, which keeps the aspect.
								newScale.y = newScale.x;
						} else {
								newScale.y = worldScreenHeight / spriteHeight;
								newScale.x = newScale.y;
						}
				} else {
						newScale.x = worldScreenWidth / spriteWidth;
						newScale.y = worldScreenHeight / spriteHeight;
				}

				transform.localScale = newScale;
		}
}
