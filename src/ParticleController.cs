using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of SingleCoinAnimation sprites that fly from a position to the coin or gem counter and
/// credit their amount on arrival. The scene gives the pooled coins (inactive children); a coin
/// comes back through ReturnCoin. When all are flying, another is made from the first.
/// </summary>
public class ParticleController : MonoBehaviour
{
    public static ParticleController instance;

    public ScaleTweenV2 CoinsLabel;

    public Transform coinTarget;
    public Transform gemTarget;

    public Sprite coinSprite;
    public Sprite coinBGSprite;
    public Sprite gemSprite;
    public Sprite gemBGSprite;

    public SingleCoinAnimation[] coins;

    private Queue<SingleCoinAnimation> pool = new Queue<SingleCoinAnimation>();

    void Awake()
    {
        instance = this;
        for (int i = 0; i < coins.Length; i++)
        {
            coins[i].gameObject.SetActive(false);
            pool.Enqueue(coins[i]);
        }
    }

    SingleCoinAnimation GetCoin()
    {
        if (pool.Count > 0)
        {
            return pool.Dequeue();
        }
        return Instantiate(coins[0], transform);
    }

    /// <summary>
    /// A coin worth amount flies from position to the coin counter; tween (the source) bounces.
    /// </summary>
    public static void SpawnCoinAtPosition(Vector3 position, float amount = 1, ScaleTweenV2 tween = null)
    {
        if (tween != null)
        {
            tween.RunTween();
        }
        instance.GetCoin().EnableCoinAnimation(position, instance.coinTarget.position, instance.coinSprite, instance.coinBGSprite, amount);
    }

    public static void SpawnGemAtPosition(Vector3 position, float amount = 1, ScaleTweenV2 tween = null)
    {
        if (tween != null)
        {
            tween.RunTween();
        }
        instance.GetCoin().EnableGemAnimation(position, instance.gemTarget.position, instance.gemSprite, instance.gemBGSprite, amount);
    }

    public static void ReturnCoin(SingleCoinAnimation coin)
    {
        coin.gameObject.SetActive(false);
        instance.pool.Enqueue(coin);
    }
}
