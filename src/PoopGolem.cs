using System.Collections;
using UnityEngine;

/// <summary>
/// The golem fed by failed and repeated mixes. Its fill is saved; once it reaches capacity it is
/// emptied and pays reward coins, which fly to the wallet.
/// </summary>
public class PoopGolem : MonoBehaviour
{
    public const string FillKey = "POOP_GOLEM";

    public static PoopGolem instance;

    public ScaleTweenV2 tween;

    /// <summary>
    /// The golem's body, shown while it holds something.
    /// </summary>
    public GameObject golemBody;

    /// <summary>
    /// Scaled on x from 0 (empty) to 1 (full).
    /// </summary>
    public Transform fillBar;

    public int capacity = 50;

    public int reward = 50;

    public int rewardCoins = 10;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        DrawGolem();
    }

    public int Fill
    {
        get { return PlayerPrefs.GetInt(FillKey, 0); }
    }

    public void ShowGolem()
    {
        golemBody.SetActive(true);
    }

    public void AddToGolem(int amount)
    {
        PlayerPrefs.SetInt(FillKey, Fill + amount);
        DrawGolem();
    }

    /// <summary>
    /// A full golem empties and pays reward, in rewardCoins coins.
    /// </summary>
    public void CheckGolem()
    {
        if (Fill >= capacity)
        {
            PlayerPrefs.SetInt(FillKey, 0);
            StartCoroutine(PayRoutine());
        }
    }

    IEnumerator PayRoutine()
    {
        // The last coin also carries what does not divide evenly, so exactly reward is paid.
        for (int i = 0; i < rewardCoins; i++)
        {
            int amount = reward / rewardCoins + (i == rewardCoins - 1 ? reward % rewardCoins : 0);
            ParticleController.SpawnCoinAtPosition(golemBody.transform.position, amount, tween);
            yield return new WaitForSeconds(0.1f);
        }
        DrawGolem();
    }

    void DrawGolem()
    {
        golemBody.SetActive(Fill > 0);
        fillBar.localScale = new Vector3(Mathf.Clamp01((float)Fill / capacity), fillBar.localScale.y, fillBar.localScale.z);
    }
}
