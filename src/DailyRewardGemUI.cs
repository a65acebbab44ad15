using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The daily deal slot: shows a DailyCost and, on tap, pays its CostValue in coins for its
/// ProductValue in gems.
/// </summary>
public class DailyRewardGemUI : MonoBehaviour
{
	public Action<DailyRewardGemUI> OnExchanged;
	public Text costLabel;
	public Text productLabel;

	private DailyCost data;

	public void SetData(DailyCost iData)
	{
		data = iData;
		DrawData();
	}

	public void DrawData()
	{
		costLabel.text = data.CostValue.ToString();
		productLabel.text = data.ProductValue.ToString();
	}

	public void OnTap()
	{
		if (Inventory.PurchaseWithCoins(data.CostValue))
		{
			Inventory.AddGem(data.ProductValue);
			SoundManager.instance.PlaySound("SFX_Money gems");
			if (OnExchanged != null)
			{
				OnExchanged(this);
			}
		}
	}
}
