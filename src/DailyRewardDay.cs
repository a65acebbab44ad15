/*
 * Shows one reward day: the back turns the first green color when used and the first purple color
 * otherwise, drawing the given sprite either way.
 */
using UnityEngine;
using UnityEngine.UI;
public class DailyRewardDay : MonoBehaviour {
	public Image backTop;
	public Image mainSprite;
	public Color[] greenColors;
	public Color[] purpleColors;

	public void SetUsed(bool value, Sprite spriteToDraw){
		if (!value) {
			backTop.color=purpleColors[0];
			mainSprite.sprite=spriteToDraw;
		}else{
			backTop.color=greenColors[0];
			mainSprite.sprite=spriteToDraw;
		}
	}

}
