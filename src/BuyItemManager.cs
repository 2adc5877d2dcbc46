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
		if(PlayerPrefEncryption.GetInt("0000000x1")>=500){
			PlayerPrefEncryption.SetInt("0000000x1",PlayerPrefEncryption.GetInt("0000000x1",0)-500);
			if(item.Equals("gas")){
				PlayerPrefEncryption.SetInt("0000000x2",PlayerPrefEncryption.GetInt("0000000x2",0)+1);
				gasLable.text=PlayerPrefEncryption.GetInt("0000000x2",0).ToString();
			}
			else
			{
				PlayerPrefEncryption.SetInt("0000000x4",PlayerPrefEncryption.GetInt("0000000x4",0)+1);
				lampLable.text=PlayerPrefEncryption.GetInt("0000000x4",0).ToString();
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
