/*
 * Runs a character shop. Each of five buttons gets a sprite for locked, buyable or owned, or the
 * selected sprite for the current choice. Awake reads the balance from PlayerPrefs "ScoreToMoney",
 * shows it and the prices, and sets the locked or owned looks. Start then marks the stored
 * "Choice1" as selected, so it overrides those looks. Each OnPlayer handler picks a character,
 * buys it on first use by cutting the balance, saves ownership and balance to PlayerPrefs, and
 * redraws the other buttons against the new balance.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopButton : MonoBehaviour
{
	public GameObject onShop;
	public GameObject player1, player2, player3, player4, player5;
	public Sprite Buy,SelectedChoice,locked;
	Image btnJack, btnRock,btnSanta,btnAlien,btnSir;
	public Text money, rockPrice,santaPrice,alienPrice,sirPrice;
	string iknownothing;
	private string owned="owned";
	/// <summary>
	/// lev holds the spendable balance and is kept equal to the saved "ScoreToMoney" after each
	/// purchase. sirPriceInt has no initializer, so it starts at 0, which Awake shows as its price
	/// and every affordability check compares against.
	/// </summary>
	int rockPriceInt=1575,santaPriceInt=6300,alienPriceInt=3150,sirPriceInt,lev;
	void Awake()
	{
		// player3 feeds the alien button and player4 the santa button, matching choice numbers 3
		// and 4 in Start and the handlers.
		btnJack = player1.GetComponent<Image>();
		btnRock = player2.GetComponent <Image>();
		btnAlien = player3.GetComponent<Image>();
		btnSanta = player4.GetComponent<Image>();
		btnSir = player5.GetComponent<Image>();
		rockPrice.text = rockPriceInt.ToString();
		santaPrice.text = santaPriceInt.ToString();
		alienPrice.text= alienPriceInt.ToString();
		sirPrice.text = sirPriceInt.ToString();
		lev = PlayerPrefs.GetInt("ScoreToMoney");
		money.text = lev.ToString();
		// Must run after lev is loaded, since the locked test compares lev with each price.
		ResetScore();
	}
	void ResetScore()
	{
		// Sets only two of three states: unowned and unaffordable gives locked, owned gives Buy
		// plus the owned label. An affordable unowned item keeps whatever sprite it already had.
		// For example, lev 2000 leaves rock alone (2000 ≥ 1575) but locks alien (2000 < 3150).
		if (PlayerPrefs.GetInt("RockOwned2") != 1 && lev < rockPriceInt) {
			btnRock.sprite = locked;
		} else if (PlayerPrefs.GetInt("RockOwned2") == 1) {
			rockPrice.text = owned;
			btnRock.sprite = Buy;
		} if (PlayerPrefs.GetInt("AlienOwned2") != 1 && lev < alienPriceInt) {
			btnAlien.sprite = locked;
		} else if (PlayerPrefs.GetInt("AlienOwned2") == 1) {
			alienPrice.text = owned;
			btnAlien.sprite = Buy;
		}
		if (PlayerPrefs.GetInt("SantaOwned2") != 1 && lev < santaPriceInt) {
			btnSanta.sprite = locked;
		} else if (PlayerPrefs.GetInt("SantaOwned2") == 1) {
			santaPrice.text = owned;
			btnSanta.sprite = Buy;
		}
		if (PlayerPrefs.GetInt("SirOwned2") != 1 && lev < sirPriceInt) {
			btnSir.sprite = locked;
		} else if (PlayerPrefs.GetInt("SirOwned2") == 1) {
			sirPrice.text = owned;
			btnSir.sprite = Buy;
		}
	}

	
	// Use this for initialization
	void Start()
	{
			// An unset key reads as 0, and that falls to the default, as 1 does, so the first
			// character counts as selected when nothing is saved.
			switch(PlayerPrefs.GetInt("Choice1"))
			{
				case 2:
					btnRock.sprite = SelectedChoice;
					break;
				case 3:
					btnAlien.sprite = SelectedChoice;
					break;
				case 4:
					btnSanta.sprite = SelectedChoice;
					break;
				case 5:
					btnSir.sprite = SelectedChoice;
					break;
				default:
					btnJack.sprite = SelectedChoice;
					break;
			}
		
	}
	public void OnShopButton()
	{

		onShop.transform.localScale=new Vector3(1f,1f,1f);
	}
	public void OnCloseShop()
	{
		onShop.transform.localScale=new Vector3(0f,0f,0f);
	}
	/// <summary>
	/// Choosing the first character needs no purchase or balance check. Each other button is
	/// redrawn to owned, buyable or locked, which also clears the selected sprite from the previous
	/// choice.
	/// </summary>
	public void OnPlayer1()
	{
		PlayerPrefs.SetInt("Choice1", 1);
		btnJack.sprite = SelectedChoice;
		if(PlayerPrefs.GetInt("RockOwned2")==1)
		{
			btnRock.sprite=Buy;
			rockPrice.text=owned;
		}
		else if(lev>=rockPriceInt){
			rockPrice.text=rockPriceInt.ToString();
			btnRock.sprite=Buy;
		}else
		{
			rockPrice.text=rockPriceInt.ToString();
			btnRock.sprite=locked;
		}
		if(PlayerPrefs.GetInt("AlienOwned2")==1)
		{
			btnAlien.sprite=Buy;
			alienPrice.text=owned;
		}
		else if(lev>=alienPriceInt){
			alienPrice.text=alienPriceInt.ToString();
			btnAlien.sprite=Buy;
		}else
		{
			alienPrice.text=alienPriceInt.ToString();
			btnAlien.sprite=locked;
		}
		if(PlayerPrefs.GetInt("SantaOwned2")==1)
		{
			btnSanta.sprite=Buy;
			santaPrice.text=owned;
		}
		else if(lev>=santaPriceInt){
			santaPrice.text=santaPriceInt.ToString();
			btnSanta.sprite=Buy;
		}else
		{
			santaPrice.text=santaPriceInt.ToString();
			btnSanta.sprite=locked;
		}
		if(PlayerPrefs.GetInt("SirOwned2")==1)
		{
			btnSir.sprite=Buy;
			sirPrice.text=owned;
		}
		else if(lev>=sirPriceInt){
			sirPrice.text=sirPriceInt.ToString();
			btnSir.sprite=Buy;
		}else
		{
			sirPrice.text=sirPriceInt.ToString();
			btnSir.sprite=locked;
		}
	}

	public void OnPlayer2()
	{
		// A click on an unowned item the player can't afford does nothing at all, with no choice
		// change and no redraw.
		if (lev >= rockPriceInt||PlayerPrefs.GetInt("RockOwned2")==1) {
			PlayerPrefs.SetInt("Choice1", 2);
			btnRock.sprite = SelectedChoice;
			// The first character's button goes back to Buy here. Other previously selected
			// buttons are reset by the three redraw blocks below.
			btnJack.sprite = Buy;
			// Charges only when the stored flag is exactly 0, so an owned item is reselected for
			// free. With lev 2000, buying rock leaves 2000 − 1575 = 425, which the following
			// blocks then test against the remaining prices.
			if (PlayerPrefs.GetInt("RockOwned2") == 0) {
				PlayerPrefs.SetInt ("RockOwned2", 1);
				lev -= rockPriceInt;
				money.text = lev.ToString ();
				PlayerPrefs.SetInt ("ScoreToMoney", lev);
				rockPrice.text = owned;
			}
			// The redraws run after the deduction, so an item that was affordable before this
			// purchase can turn locked now.
			if (PlayerPrefs.GetInt ("AlienOwned2") == 1) {
				btnAlien.sprite = Buy;
				alienPrice.text = owned;
			} else if (lev >= alienPriceInt) {
				alienPrice.text = alienPriceInt.ToString ();
				btnAlien.sprite = Buy;
			} else {
				alienPrice.text = alienPriceInt.ToString ();
				btnAlien.sprite = locked;
			}
			if (PlayerPrefs.GetInt ("SantaOwned2") == 1) {
				btnSanta.sprite = Buy;
				santaPrice.text = owned;
			} else if (lev >= santaPriceInt) {
				santaPrice.text = santaPriceInt.ToString ();
				btnSanta.sprite = Buy;
			} else {
				santaPrice.text = santaPriceInt.ToString ();
				btnSanta.sprite = locked;
			}
			if (PlayerPrefs.GetInt ("SirOwned2") == 1) {
				btnSir.sprite = Buy;
				sirPrice.text = owned;
			} else if (lev >= sirPriceInt) {
				sirPrice.text = sirPriceInt.ToString ();
				btnSir.sprite = Buy;
			} else {
				sirPrice.text = sirPriceInt.ToString ();
				btnSir.sprite = locked;
			}
		}
	}
	public void OnPlayer3()
	{
		// Same flow as OnPlayer2 for choice 3: allow if affordable or owned, charge once, then
		// redraw the rest with the reduced balance.
		if(lev>=alienPriceInt||PlayerPrefs.GetInt("AlienOwned2")==1){
			PlayerPrefs.SetInt("Choice1", 3);
			btnAlien.sprite = SelectedChoice;
			btnJack.sprite = Buy;
			if(PlayerPrefs.GetInt("AlienOwned2")==0)
			{
				PlayerPrefs.SetInt("AlienOwned2",1);
				lev=lev-alienPriceInt;
				money.text=lev.ToString();
				PlayerPrefs.SetInt("ScoreToMoney",lev);
				alienPrice.text=owned;
			}
			if(PlayerPrefs.GetInt("RockOwned2")==1)
			{
				btnRock.sprite=Buy;
				rockPrice.text=owned;
			}
			else if(lev>=rockPriceInt){
				rockPrice.text=rockPriceInt.ToString();
				btnRock.sprite=Buy;
			}else
			{
				rockPrice.text=rockPriceInt.ToString();
				btnRock.sprite=locked;
			}
			if(PlayerPrefs.GetInt("SantaOwned2")==1)
			{
				btnSanta.sprite=Buy;
				santaPrice.text=owned;
			}
			else if(lev>=santaPriceInt){
				santaPrice.text=santaPriceInt.ToString();
				btnSanta.sprite=Buy;
			}else
			{
				santaPrice.text=santaPriceInt.ToString();
				btnSanta.sprite=locked;
			}
			if(PlayerPrefs.GetInt("SirOwned2")==1)
			{
				btnSir.sprite=Buy;
				sirPrice.text=owned;
			}
			else if(lev>=sirPriceInt){
				sirPrice.text=sirPriceInt.ToString();
				btnSir.sprite=Buy;
			}else
			{
				sirPrice.text=sirPriceInt.ToString();
				btnSir.sprite=locked;
			}
		}
	}
	public void OnPlayer4()
	{
		// Same flow for choice 4, at the highest price, 6300.
		if(lev>=santaPriceInt||PlayerPrefs.GetInt("SantaOwned2")==1){
			PlayerPrefs.SetInt("Choice1", 4);
			btnSanta.sprite = SelectedChoice;
			btnJack.sprite = Buy;
			if(PlayerPrefs.GetInt("SantaOwned2")==0)
			{
				PlayerPrefs.SetInt("SantaOwned2",1);
				lev=lev-santaPriceInt;
				money.text=lev.ToString();
				PlayerPrefs.SetInt("ScoreToMoney",lev);
				santaPrice.text=owned;
			}
			if(PlayerPrefs.GetInt("RockOwned2")==1)
			{
				btnRock.sprite=Buy;
				rockPrice.text=owned;
			}
			else if(lev>=rockPriceInt){
				rockPrice.text=rockPriceInt.ToString();
				btnRock.sprite=Buy;
			}else
			{
				rockPrice.text=rockPriceInt.ToString();
				btnRock.sprite=locked;
			}
			if(PlayerPrefs.GetInt("AlienOwned2")==1)
			{
				btnAlien.sprite=Buy;
				alienPrice.text=owned;
			}
			else if(lev>=alienPriceInt){
				alienPrice.text=alienPriceInt.ToString();
				btnAlien.sprite=Buy;
			}else
			{
				alienPrice.text=alienPriceInt.ToString();
				btnAlien.sprite=locked;
			}
			if(PlayerPrefs.GetInt("SirOwned2")==1)
			{
				btnSir.sprite=Buy;
				sirPrice.text=owned;
			}
			else if(lev>=sirPriceInt){
				sirPrice.text=sirPriceInt.ToString();
				btnSir.sprite=Buy;
			}else
			{
				sirPrice.text=sirPriceInt.ToString();
				btnSir.sprite=locked;
			}
		}
	}
	public void OnPlayer5()
	{
		// Same flow for choice 5. It compares against sirPriceInt, which has no assigned value and
		// so is 0.
		if(lev>=sirPriceInt||PlayerPrefs.GetInt("SirOwned2")==1){
			PlayerPrefs.SetInt("Choice1", 5);
			btnSir.sprite = SelectedChoice;
			btnJack.sprite = Buy;
			if(PlayerPrefs.GetInt("SirOwned2")==0)
			{
				PlayerPrefs.SetInt("SirOwned2",1);
				lev=lev-sirPriceInt;
				money.text=lev.ToString();
				PlayerPrefs.SetInt("ScoreToMoney",lev);
				sirPrice.text=owned;
			}
			if(PlayerPrefs.GetInt("RockOwned2")==1)
			{
				btnRock.sprite=Buy;
				rockPrice.text=owned;
			}
			else if(lev>=rockPriceInt){
				rockPrice.text=rockPriceInt.ToString();
				btnRock.sprite=Buy;
			}else
			{
				rockPrice.text=rockPriceInt.ToString();
				btnRock.sprite=locked;
			}
			if(PlayerPrefs.GetInt("AlienOwned2")==1)
			{
				btnAlien.sprite=Buy;
				alienPrice.text=owned;
			}
			else if(lev>=alienPriceInt){
				alienPrice.text=alienPriceInt.ToString();
				btnAlien.sprite=Buy;
			}else
			{
				alienPrice.text=alienPriceInt.ToString();
				btnAlien.sprite=locked;
			}
			if(PlayerPrefs.GetInt("SantaOwned2")==1)
			{
				btnSanta.sprite=Buy;
				santaPrice.text=owned;
			}
			else if(lev>=santaPriceInt){
				santaPrice.text=santaPriceInt.ToString();
				btnSanta.sprite=Buy;
			}else
			{
				santaPrice.text=santaPriceInt.ToString();
				btnSanta.sprite=locked;
			}
		}
	}

}
