/*
 * Spends 500 coins from the encrypted player prefs to add one gas or lamp item, chosen by the item
 * string, and shows the new count on that item's label. After a purchase, or on close, it sets
 * time scale back to 1 and hides the panel.
 */
using UnityEngine;

/// <summary>
/// Buy item manager.
/// </summary>
public class BuyItemManager:MonoBehaviour
{
	[SerializeField]
	private UILabel gasLable;

	[SerializeField]
	private UILabel lampLable;


	public string item="gas";
	/// <summary>
	/// BUY btn click.
	/// </summary>
	private void BuyBtnClick()
	{
		// With fewer than 500 coins nothing changes, and the panel stays open with time scale as
		// it was.
		if(PlayerPrefEncryption.GetInt(Define.COIN)>=500){
			PlayerPrefEncryption.SetInt(Define.COIN,PlayerPrefEncryption.GetInt(Define.COIN,0)-500);
			if(item.Equals("gas")){
				PlayerPrefEncryption.SetInt(Define.GAS_ITEM,PlayerPrefEncryption.GetInt(Define.GAS_ITEM,0)+1);
				gasLable.text=PlayerPrefEncryption.GetInt(Define.GAS_ITEM,0).ToString();
			}
			else
			{
				PlayerPrefEncryption.SetInt(Define.LAMP_ITEM,PlayerPrefEncryption.GetInt(Define.LAMP_ITEM,0)+1);
				lampLable.text=PlayerPrefEncryption.GetInt(Define.LAMP_ITEM,0).ToString();
			}
			Time.timeScale=1;
			gameObject.SetActive(false);
		}
	}

	private void CloseBtnClick()
	{
		Time.timeScale=1;
		gameObject.SetActive(false);
	}
}
