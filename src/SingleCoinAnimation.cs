/*
 * Flies one coin or gem sprite from a start point to a target along a curved path and plays a
 * pickup sound near the end. On arrival it credits the inventory and hands itself back to
 * ParticleController. Both public entry points place and show the object before starting the
 * shared coroutine, which differs only in the sound it plays and the inventory total it adds to.
 */
using UnityEngine;
using System.Collections;

public class SingleCoinAnimation : MonoBehaviour 
{
    /// <summary>
    /// One cached yield instruction shared by every instance, so a step of the flight does not
    /// allocate a new one.
    /// </summary>
    private static WaitForFixedUpdate fixedWait = new WaitForFixedUpdate();
    public SpriteRenderer _bgrenderer;
	public SpriteRenderer _renderer;

	/// <summary>
	/// Falls back to the SpriteRenderer on this object when none was assigned, and caches it.
	/// </summary>
	public SpriteRenderer mRenderer {
		get {
			if (_renderer == null) {
				_renderer = GetComponent<SpriteRenderer>();
			}
			return _renderer;
		}
	}

	public void EnableCoinAnimation(Vector3 StartPosition, Vector3 TargetPosition, Sprite iSpite, Sprite bgSprite,float AmmountToGive = 1f) {
		transform.position = StartPosition;
		mRenderer.sprite = iSpite;
        _bgrenderer.sprite = bgSprite;
        gameObject.SetActive(true);
		StartCoroutine(AnimationRoutine(StartPosition, TargetPosition,AmmountToGive));
	}
    public void EnableGemAnimation(Vector3 StartPosition, Vector3 TargetPosition, Sprite iSpite, Sprite bgSprite, float AmmountToGive = 1f)
    {
        transform.position = StartPosition;
        mRenderer.sprite = iSpite;
        _bgrenderer.sprite = bgSprite;
        gameObject.SetActive(true);
        StartCoroutine(AnimationRoutine(StartPosition, TargetPosition, AmmountToGive,true));
    }

	/// <summary>
	/// Quadratic Bezier from StartPosition through the random control point RadiusPosition to
	/// TargetPosition, advanced by 0.04 per fixed step, so a flight takes about 25 fixed updates.
	/// </summary>
	IEnumerator AnimationRoutine(Vector3 StartPosition, Vector3 TargetPosition, float AmmountToGive, bool isGem = false) {
        bool TriggerSound = false;
		float t = 0f;
		// The control point sits 0.5 to 3 units left of the start and 0.5 to 1.1 units above it,
		// so each coin arcs a little differently.
		Vector3 RadiusPosition =new Vector3(StartPosition.x - Random.Range(.5f, 3f), StartPosition.y + Random.Range(.5f, 1.1f), StartPosition.z);

		while (t <= 1f) {
			// Example at t = 0.5: the weights are 0.25, 0.5 and 0.25, so the point is a quarter
			// start, half control point and a quarter target.
			float xPoint = ((1-t) * (1-t) * StartPosition.x) + 2 * (1-t) * (t * RadiusPosition.x) + t * t * TargetPosition.x;
			float yPoint = ((1-t) * (1-t) * StartPosition.y) + 2 * (1-t) * (t * RadiusPosition.y) + t * t * TargetPosition.y;
			// Z is forced to 0 whatever the start or target z.
			transform.position = new Vector3(xPoint, yPoint, 0);
            t += 0.04f;
            // The flag makes the sound play once, at the step where t first passes 0.8, so it
            // sounds shortly before the coin arrives.
            if (!TriggerSound && t > 0.8f)
            {
                TriggerSound = true;
                if (!isGem)
                {
                    SoundManager.instance.PlaySound("SFX_Money coin");
                }
                else
                {
                    SoundManager.instance.PlaySound("SFX_Money gems");
                }
            }

            yield return fixedWait;
		}
        if (!isGem)
        {
            // The amount is truncated to an int, so 2.9 adds 2 and anything below 1 adds nothing.
            Inventory.AddCoins((int)AmmountToGive);

        }
        else
        {
            Inventory.AddGem((int)AmmountToGive);
        }

        // Waits one more fixed step after crediting, then runs the label tween and returns the
        // coin to ParticleController.
        yield return fixedWait;
        ParticleController.instance.CoinsLabel.RunTween();
		ParticleController.ReturnCoin(this);
	}
}
