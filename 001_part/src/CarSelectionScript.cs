/*
 * Runs a car selection and customisation screen. The player browses car indices 1 to 5, and for
 * each car a body colour 1 to 5, a rim 1 to 8 and a decal 1 to 3, buys locked items from a
 * "Currency" balance kept in PlayerPrefs, and marks items as active. The current choices come from
 * PlayerData getters and ownership from PlayerData.Check* calls, while the active choices and the
 * balance live in PlayerPrefs keys. Button callbacks (ButtonHandler, which dispatches on the
 * clicked button's tag, and the buy*, select*, change and close methods) only change that stored
 * state and which panels and buttons are visible. Update calls changeCarDetails every frame, which
 * shows the current car model and applies its colour material, decal object and rim material, so a
 * change made by a button appears on the next frame. Camera moves tween smoothFollowObject with
 * iTween while its SmoothFollowOld component is disabled, and coroutines wait out each tween
 * before turning the camera or stepping the car index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Unity serializes the public fields, and nothing in this class assigns them, so every reference a
/// path uses must be set on the component before that path runs; an unset reference throws the
/// first time it is touched. The arrays are indexed by item number minus one, so their lengths must
/// cover the ranges the switches below use.
/// </summary>
public class CarSelectionScript : MonoBehaviour {
	
	/// <summary>
	/// Plays only when the PlayerPrefs "SoundValue" key reads exactly 1. Any other value, including
	/// the default 0 that GetInt returns for a missing key, keeps every button silent.
	/// </summary>
	public AudioSource btnClick;
	/// <summary>
	/// Hidden whenever a colour, rim or decal tab opens. The back handlers, the three select
	/// methods, and the store-closing paths when Constants.noAdsCheck is set show it again.
	/// </summary>
	public GameObject mainPanel;
	public GameObject colorPanel;
	public GameObject rimPanel;
	public GameObject decalPanel;
	public GameObject storePanel;
	/// <summary>
	/// Shown only while the current car is unlocked. changeCarDetails toggles it every frame, so a
	/// locked car can never reach the customisation tabs.
	/// </summary>
	public GameObject custompanel;
	/// <summary>
	/// Shown by every buy path when the balance is below the price. closeNotEnoughPanel and the
	/// "store" button hide it again.
	/// </summary>
	public GameObject notEnoughPanel;
	/// <summary>
	/// The object that iTween moves and turns. Its SmoothFollowOld component is disabled before
	/// each scripted move and re-enabled afterwards, and FadeToTire also needs a Camera component
	/// on it.
	/// </summary>
	public GameObject smoothFollowObject;
	/// <summary>
	/// Used twice by the rim tab: first as the position the camera moves to, then as the point
	/// FadeToTire turns the camera toward.
	/// </summary>
	public GameObject wheelTarget;
	/// <summary>
	/// Destination of the camera move made when the decals tab opens.
	/// </summary>
	public GameObject changeCarTarget;
	/// <summary>
	/// Destination of the camera move for both next and previous car, before backToCam changes the
	/// index.
	/// </summary>
	public GameObject changeCarTarget2;
	/// <summary>
	/// Point that FadeToTire2 turns the camera toward after the decal-tab move.
	/// </summary>
	public GameObject decalTarget;
	/// <summary>
	/// Car index n shows cars[n - 1], so at least five entries are needed. Only one is active at a
	/// time, and the tag lookups in changeCarDetails depend on that.
	/// </summary>
	public GameObject[] cars;
	/// <summary>
	/// Rim index n uses wheels[n - 1] on every car, so eight materials are needed. Anything outside
	/// 1 to 8 falls back to wheels[0].
	/// </summary>
	public Material[] wheels;
	/// <summary>
	/// These five decal arrays follow car order 1 to 5. Each needs three objects, and decal n shows
	/// element n - 1 and hides the other two.
	/// </summary>
	public GameObject[] porcheDecals;
	public GameObject[] chevyDecals;
	public GameObject[] ferrariDecals;
	public GameObject[] lamboDecals;
	public GameObject[] audiDecals;
	/// <summary>
	/// These five material arrays follow car order 1 to 5. Colour n uses element n - 1, and any
	/// other colour value uses element 4, so each array needs five materials.
	/// </summary>
	public Material[] porche;
	public Material[] chevy;
	public Material[] ferrari;
	public Material[] lambo;
	public Material[] audi;
	/// <summary>
	/// Rewritten every frame in Update from the "Currency" key, so buy methods never update it
	/// themselves.
	/// </summary>
	public Text currency;
	/// <summary>
	/// Holds the current car's price while that car is locked, and is emptied when it is unlocked.
	/// </summary>
	public Text price;
	public Text colorPrice;
	public Text wheelPrice;
	public Text decalPrice;
	/// <summary>
	/// Shown over a locked car and hidden over an owned one, both in changeCarDetails and when
	/// backToCam steps forward.
	/// </summary>
	public GameObject lockImage;
	public GameObject wheelLockImage;
	public GameObject ColorLockImage;
	public GameObject DecalLockImage;
	/// <summary>
	/// Scratch array that the rim switch refills every frame with the objects found by tag. It
	/// holds no state that later code depends on.
	/// </summary>
	GameObject[] wheelTemps;
	/// <summary>
	/// tempWheel, tempDecal and tempColor keep the value in effect when a sub-panel opened. The
	/// back buttons restore it unless a buy in that visit set the matching Constants flag, which
	/// the tab clears when it opens the panel.
	/// </summary>
	int tempWheel;
	int tempDecal;
	int tempColor;
	/// <summary>
	/// This pair swaps every frame with the lock state: buy shows for a locked car and select for
	/// an owned one, never both at once.
	/// </summary>
	public GameObject buyButton;
	public GameObject selectButton;
	/// <summary>
	/// The wheel, colour and decal buy/select pairs follow the same rule inside their panels, but
	/// they change only on button events, not every frame.
	/// </summary>
	public GameObject buyWheelButton;
	public GameObject selectWheelButton;
	public GameObject buyColorButton;
	public GameObject selectColorButton;
	public GameObject buyDecalButton;
	public GameObject selectDecalButton;
	public GameObject priceImage;
	public GameObject colorPriceImage;
	public GameObject wheelPriceImage;
	public GameObject decalPriceImage;
	/// <summary>
	/// These three indicators replace the matching select button when the browsed item equals the
	/// stored Active value, as decided by selectUnselect.
	/// </summary>
	public GameObject colorSelectedBtn;
	public GameObject wheelSelectedBtn;
	public GameObject decalSelectedBtn;
	public Font priceFont;
	/// <summary>
	/// The next-car button is hidden at car 5 and the previous-car button at car 1, so the players
	/// cannot step the index past either end by clicking.
	/// </summary>
	public GameObject nextCarButton;
	public GameObject prevCarButton;
	public GameObject mainMenuButton;
	/// <summary>
	/// Tab buttons: the tab that is open is made non-interactable and the other two interactable,
	/// and the select methods and back handlers restore the open tab's button.
	/// </summary>
	public Button colorBtn;
	public Button rimBtn;
	public Button decalBtn;
	
	/// <summary>
	/// Runs once when the scene starts, before the first Update. It loads the balance, writes fixed
	/// PlayerPrefs entries, sets the car navigation buttons and copies the current choices into the
	/// Active keys.
	/// </summary>
	void Start (){
		// Runs first so that any value PlayerData.LoadCurrency prepares is in place before this
		// method or Update reads "Currency".
		PlayerData.LoadCurrency ();
		// These writes happen every time the scene starts and overwrite whatever was stored under
		// these keys. The key prefixes are the same ones later passed to PlayerData.Unlock.
		PlayerPrefs.SetInt ("CarType1", 1);
		PlayerPrefs.SetInt ("CarColor15", 1);
		PlayerPrefs.SetInt ("CarColor25", 1);
		PlayerPrefs.SetInt ("CarColor35", 1);
		PlayerPrefs.SetInt ("CarColor45", 1);
		PlayerPrefs.SetInt ("CarColor55", 1);
		
		PlayerPrefs.SetInt ("CarRim11", 1);
		PlayerPrefs.SetInt ("CarRim21", 1);
		PlayerPrefs.SetInt ("CarRim31", 1);
		PlayerPrefs.SetInt ("CarRim41", 1);
		PlayerPrefs.SetInt ("CarRim51", 1);
		
		PlayerPrefs.SetInt ("CarDecal11", 1);
		PlayerPrefs.SetInt ("CarDecal21", 1);
		PlayerPrefs.SetInt ("CarDecal31", 1);
		PlayerPrefs.SetInt ("CarDecal41", 1);
		PlayerPrefs.SetInt ("CarDecal51", 1);
		
		// Sets the navigation buttons for the ends of the range. Car 5 hides next, car 1 hides
		// previous, and every other value, including one outside 1 to 5, shows both.
		if (PlayerData.GetCar() == 5) {
			nextCarButton.SetActive (false);
			prevCarButton.SetActive (true);
		} else if (PlayerData.GetCar() == 1) {
			nextCarButton.SetActive (true);
			prevCarButton.SetActive (false);
			// The car-1 branch also clears the price, but changeCarDetails rewrites price and
			// priceImage on the first Update, so this state lasts only until that frame.
			price.text = string.Empty;
			priceImage.SetActive (false);
		} else {
			nextCarButton.SetActive (true);
			prevCarButton.SetActive (true);
		}
		
		// Copies the current colour, rim and decal into the Active keys. When a tab first opens,
		// the browsed value then equals the active one and the selected indicator shows instead of
		// the select button.
		PlayerPrefs.SetInt ("ActiveColor", PlayerData.GetColor ());
		PlayerPrefs.SetInt ("ActiveRim", PlayerData.GetRim ());
		PlayerPrefs.SetInt ("ActiveDecal", PlayerData.GetDecal ());
		
		// WaitForSeconds in the coroutines counts scaled time, so a timeScale of 0 carried over
		// from another scene would stop backToCam and the look-at coroutines from ever resuming.
		Time.timeScale = 1;
	  
	}

	/// <summary>
	/// Runs every frame. It repaints the shown car, reacts to Escape, and refreshes the balance
	/// label.
	/// </summary>
	void Update (){
		//detect car durint swipe
		changeCarDetails();
	
		// GetKeyDown is true only in the frame the key goes down, so holding Escape triggers a
		// single scene load.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}
		// Reading the key every frame is what makes a purchase's deduction appear on screen within
		// one frame.
		currency.text = PlayerPrefs.GetInt ("Currency", 0).ToString ();

	}
	/// <summary>
	/// Rebuilds the whole preview from PlayerData every frame. It sets the lock UI, activates
	/// exactly one car, paints its body, shows one decal and sets every active wheel's material.
	/// Button handlers therefore only store a choice, and the visible change comes from here on the
	/// next frame.
	/// </summary>
	void changeCarDetails(){
		// The owned branch empties the price and shows select. The locked branch shows the price,
		// the lock and buy, and hides the customisation panel.
		if (PlayerData.CheckUnlockCar (PlayerData.GetCar())) {
			lockImage.SetActive (false);
			price.text = string.Empty;
			custompanel.SetActive (true);
			selectButton.SetActive (true);
			buyButton.SetActive (false);
			priceImage.SetActive (false);
		} else {
			lockImage.SetActive (true);
			custompanel.SetActive (false);
			// getCarPrice returns an empty string outside 1 to 5, so in that case the label shows
			// only the appended suffix.
			price.text = getCarPrice (PlayerData.GetCar()) + " SP";
			selectButton.SetActive (false);
			buyButton.SetActive (true);
			priceImage.SetActive (true);
		}
		
		// Logs every frame, so the console fills at the frame rate while this screen is open.
		Debug.Log ("carType: " + PlayerData.GetCar() + " carColor: " + PlayerData.GetColor() + " carDecal: " + PlayerData.GetDecal() + " carRim: " + PlayerData.GetRim());
		// Each case switches its own car on and the remaining cars off before painting it, so the
		// body lookup below finds only the shown car.
		switch (PlayerData.GetCar()) {
		// Car 1 shows cars[0] and uses the first material and decal arrays. The later cases repeat
		// this with their own element and arrays.
		case 1:
			Debug.Log ("inside porche");
			cars [0].SetActive (true);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);

			// Colour n picks element n - 1. Any other value, for example 0 or 7, falls to default
			// and gets element 4, the same material as colour 5.
			switch (PlayerData.GetColor()) {
			case 1:
				// FindGameObjectWithTag returns only active objects, so this finds the body of the
				// car switched on just above. If no active object has the tag it returns null and
				// the GetComponent call throws.
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [0];
				break;
			case 2:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [1];
				break;
			case 3:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [2];
				break;
			case 4:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [3];
				break;
			case 5:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [4];
				break;

			default:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [4];
				break;
			}

			// Exactly one of the three decal objects ends up active. Decal 2 shows element 1, and
			// any value outside 1 to 3 shows element 0, the same as decal 1.
			switch (PlayerData.GetDecal()) {
			case 1:
				porcheDecals [0].SetActive (true);
				porcheDecals [1].SetActive (false);
				porcheDecals [2].SetActive (false);
				break;
			case 2:
				porcheDecals [0].SetActive (false);
				porcheDecals [1].SetActive (true);
				porcheDecals [2].SetActive (false);
				break;
			case 3:
				porcheDecals [0].SetActive (false);
				porcheDecals [1].SetActive (false);
				porcheDecals [2].SetActive (true);
				break;
			default:
				porcheDecals [0].SetActive (true);
				porcheDecals [1].SetActive (false);
				porcheDecals [2].SetActive (false);
				break;
			}
			break;
		// Car 2 shows cars[1] and uses the second material and decal arrays, with the same colour
		// and decal mapping as car 1.
		case 2:
			Debug.Log ("inside chevy");
			cars [0].SetActive (false);
			cars [1].SetActive (true);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			switch (PlayerData.GetColor()) {
			case 1:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = chevy [0];
				break;
			case 2:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = chevy [1];
				break;
			case 3:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = chevy [2];
				break;
			case 4:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = chevy [3];
				break;
			case 5:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = chevy [4];
				break;
				
			default:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = chevy [4];
				break;
			}
			switch (PlayerData.GetDecal()) {
			case 1:
				chevyDecals [0].SetActive (true);
				chevyDecals [1].SetActive (false);
				chevyDecals [2].SetActive (false);
				break;
			case 2:
				chevyDecals [0].SetActive (false);
				chevyDecals [1].SetActive (true);
				chevyDecals [2].SetActive (false);
				break;
			case 3:
				chevyDecals [0].SetActive (false);
				chevyDecals [1].SetActive (false);
				chevyDecals [2].SetActive (true);
				break;
			default:
				chevyDecals [0].SetActive (true);
				chevyDecals [1].SetActive (false);
				chevyDecals [2].SetActive (false);
				break;
			}
			break;
		// Car 3 shows cars[2] and uses the third arrays. Colour 3, for example, sets element 2 of
		// that material array.
		case 3:
			Debug.Log ("inside ferrari");
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (true);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			switch (PlayerData.GetColor()) {
			case 1:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = ferrari [0];
				break;
			case 2:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = ferrari [1];
				break;
			case 3:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = ferrari [2];
				break;
			case 4:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = ferrari [3];
				break;
			case 5:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = ferrari [4];
				break;
				
			default:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = ferrari [4];
				break;
			}
			switch (PlayerData.GetDecal()) {
			case 1:
				ferrariDecals [0].SetActive (true);
				ferrariDecals [1].SetActive (false);
				ferrariDecals [2].SetActive (false);
				break;
			case 2:
				ferrariDecals [0].SetActive (false);
				ferrariDecals [1].SetActive (true);
				ferrariDecals [2].SetActive (false);
				break;
			case 3:
				ferrariDecals [0].SetActive (false);
				ferrariDecals [1].SetActive (false);
				ferrariDecals [2].SetActive (true);
				break;
			default:
				ferrariDecals [0].SetActive (true);
				ferrariDecals [1].SetActive (false);
				ferrariDecals [2].SetActive (false);
				break;
			}
			break;
		// Car 4 shows cars[3] and uses the fourth arrays, with the same default rules.
		case 4:
			Debug.Log ("inside lambo");
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (true);
			cars [4].SetActive (false);
			switch (PlayerData.GetColor()) {
			case 1:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = lambo [0];
				break;
			case 2:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = lambo [1];
				break;
			case 3:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = lambo [2];
				break;
			case 4:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = lambo [3];
				break;
			case 5:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = lambo [4];
				break;
				
			default:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = lambo [4];
				break;
			}
			switch (PlayerData.GetDecal()) {
			case 1:
				lamboDecals [0].SetActive (true);
				lamboDecals [1].SetActive (false);
				lamboDecals [2].SetActive (false);
				break;
			case 2:
				lamboDecals [0].SetActive (false);
				lamboDecals [1].SetActive (true);
				lamboDecals [2].SetActive (false);
				break;
			case 3:
				lamboDecals [0].SetActive (false);
				lamboDecals [1].SetActive (false);
				lamboDecals [2].SetActive (true);
				break;
			default:
				lamboDecals [0].SetActive (true);
				lamboDecals [1].SetActive (false);
				lamboDecals [2].SetActive (false);
				break;
			}
			break;
		// Car 5 shows cars[4] and uses the fifth arrays. This is the last index the navigation
		// allows.
		case 5:
			Debug.Log ("inside audi");
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (true);
			switch (PlayerData.GetColor()) {
			case 1:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = audi [0];
				break;
			case 2:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = audi [1];
				break;
			case 3:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = audi [2];
				break;
			case 4:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = audi [3];
				break;
			case 5:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = audi [4];
				break;
				
			default:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = audi [4];
				break;
			}
			switch (PlayerData.GetDecal()) {
			case 1:
				audiDecals [0].SetActive (true);
				audiDecals [1].SetActive (false);
				audiDecals [2].SetActive (false);
				break;
			case 2:
				audiDecals [0].SetActive (false);
				audiDecals [1].SetActive (true);
				audiDecals [2].SetActive (false);
				break;
			case 3:
				audiDecals [0].SetActive (false);
				audiDecals [1].SetActive (false);
				audiDecals [2].SetActive (true);
				break;
			default:
				audiDecals [0].SetActive (true);
				audiDecals [1].SetActive (false);
				audiDecals [2].SetActive (false);
				break;
			}
			break;
		// Any car index outside 1 to 5 displays and paints car 1 but leaves the stored index
		// unchanged, so price lookups for that index still return empty strings.
		default:
			cars [0].SetActive (true);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			switch (PlayerData.GetColor()) {
			case 1:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [0];
				break;
			case 2:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [1];
				break;
			case 3:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [2];
				break;
			case 4:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [3];
				break;
			case 5:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [4];
				break;
				
			default:
				GameObject.FindGameObjectWithTag ("carBody").GetComponent<MeshRenderer> ().material = porche [4];
				break;
			}
			
			switch (PlayerData.GetDecal()) {
			case 1:
				porcheDecals [0].SetActive (true);
				porcheDecals [1].SetActive (false);
				porcheDecals [2].SetActive (false);
				break;
			case 2:
				porcheDecals [0].SetActive (false);
				porcheDecals [1].SetActive (true);
				porcheDecals [2].SetActive (false);
				break;
			case 3:
				porcheDecals [0].SetActive (false);
				porcheDecals [1].SetActive (false);
				porcheDecals [2].SetActive (true);
				break;
			default:
				porcheDecals [0].SetActive (true);
				porcheDecals [1].SetActive (false);
				porcheDecals [2].SetActive (false);
				break;
			}
			break;
			
		}

		// Runs after the car switch, so the tag search sees the newly activated car. Rim n sets
		// wheels[n - 1] on every active object tagged "wheels". Rim 8 gets wheels[7], and rim 0 or
		// 9 falls to wheels[0].
		switch (PlayerData.GetRim()) {
		case 1:
			// FindGameObjectsWithTag returns an empty array when nothing matches, in which case
			// the loop does nothing. Every object it does return must have a MeshRenderer, or the
			// assignment throws.
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[0];
			}
			break;
		case 2:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[1];
			}
			break;
		case 3:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[2];
			}
			break;
		case 4:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[3];
			}
			break;
		case 5:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[4];
			}
			break;
		case 6:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[5];
			}
			break;
		case 7:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[6];
			}
			break;
		case 8:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[7];
			}
			break;
		
		default:
			wheelTemps = GameObject.FindGameObjectsWithTag ("wheels");
			for(int i=0;i<wheelTemps.Length;i++)
			{
				wheelTemps[i].GetComponent<MeshRenderer>().material=wheels[0];
			}
			break;
		
		}
	
	}
	/// <summary>
	/// Maps a car index to its price constant as text. Indices outside 1 to 5 give an empty string
	/// instead of failing, and the caller appends the suffix.
	/// </summary>
	string getCarPrice(int car){
		switch (car) {
		case 1:
			return Constants.porchePrice.ToString();
		case 2:
			return Constants.chevyPrice.ToString();
		case 3:
			return Constants.ferrariPrice.ToString();
		case 4:
			return Constants.lamboPrice.ToString();
		case 5:
			return Constants.audiPrice.ToString();
		default:
			return string.Empty;
		}
	}
	/// <summary>
	/// Maps a car index and a colour index 1 to 5 to the colour price as text. Every inner branch
	/// returns, so the outer cases need no break. For example, (3, 2) returns the third car's
	/// second colour price, and (3, 6) returns an empty string.
	/// </summary>
	string getCarPaintPrice(int car,int res){
		switch (car) {
		case 1:
			switch(res){
			case 1:
				return Constants.porcheColorPrice1.ToString();
			case 2:
				return Constants.porcheColorPrice2.ToString();
			case 3:
				return Constants.porcheColorPrice3.ToString();
			case 4:
				return Constants.porcheColorPrice4.ToString();
			case 5:
				return Constants.porcheColorPrice5.ToString();
			default:
				return string.Empty;
			}
		case 2:
			switch(res){
			case 1:
				return Constants.chevyColorPrice1.ToString();
			case 2:
				return Constants.chevyColorPrice2.ToString();
			case 3:
				return Constants.chevyColorPrice3.ToString();
			case 4:
				return Constants.chevyColorPrice4.ToString();
			case 5:
				return Constants.chevyColorPrice5.ToString();
			default:
				return string.Empty;
			}
		case 3:
			switch(res){
			case 1:
				return Constants.ferrariColorPrice1.ToString();
			case 2:
				return Constants.ferrariColorPrice2.ToString();
			case 3:
				return Constants.ferrariColorPrice3.ToString();
			case 4:
				return Constants.ferrariColorPrice4.ToString();
			case 5:
				return Constants.ferrariColorPrice5.ToString();
			default:
				return string.Empty;
			}
		case 4:
			switch(res){
			case 1:
				return Constants.lamboColorPrice1.ToString();
			case 2:
				return Constants.lamboColorPrice2.ToString();
			case 3:
				return Constants.lamboColorPrice3.ToString();
			case 4:
				return Constants.lamboColorPrice4.ToString();
			case 5:
				return Constants.lamboColorPrice5.ToString();
			default:
				return string.Empty;
			}
		case 5:
			switch(res){
			case 1:
				return Constants.audiColorPrice1.ToString();
			case 2:
				return Constants.audiColorPrice2.ToString();
			case 3:
				return Constants.audiColorPrice3.ToString();
			case 4:
				return Constants.audiColorPrice4.ToString();
			case 5:
				return Constants.audiColorPrice5.ToString();
			default:
				return string.Empty;
			}
		default:
			return string.Empty;
		}
	}
	/// <summary>
	/// Same lookup for rims, with rim indices 1 to 8. The callers pass the value just stored
	/// through SaveCarRim, so the price shown belongs to the rim being browsed.
	/// </summary>
	string getCarTyrePrice(int car,int res){
		switch (car) {
		case 1:
			switch(res){
			case 1:
				return Constants.porcheWheelPrice1.ToString();
			case 2:
				return Constants.porcheWheelPrice2.ToString();
			case 3:
				return Constants.porcheWheelPrice3.ToString();
			case 4:
				return Constants.porcheWheelPrice4.ToString();
			case 5:
				return Constants.porcheWheelPrice5.ToString();
			case 6:
				return Constants.porcheWheelPrice6.ToString();
			case 7:
				return Constants.porcheWheelPrice7.ToString();
			case 8:
				return Constants.porcheWheelPrice8.ToString();
			default:
				return string.Empty;
			}
		case 2:
			switch(res){
			case 1:
				return Constants.chevyWheelPrice1.ToString();
			case 2:
				return Constants.chevyWheelPrice2.ToString();
			case 3:
				return Constants.chevyWheelPrice3.ToString();
			case 4:
				return Constants.chevyWheelPrice4.ToString();
			case 5:
				return Constants.chevyWheelPrice5.ToString();
			case 6:
				return Constants.chevyWheelPrice6.ToString();
			case 7:
				return Constants.chevyWheelPrice7.ToString();
			case 8:
				return Constants.chevyWheelPrice8.ToString();
			default:
				return string.Empty;
			}
		case 3:
			switch(res){
			case 1:
				return Constants.ferrariWheelPrice1.ToString();
			case 2:
				return Constants.ferrariWheelPrice2.ToString();
			case 3:
				return Constants.ferrariWheelPrice3.ToString();
			case 4:
				return Constants.ferrariWheelPrice4.ToString();
			case 5:
				return Constants.ferrariWheelPrice5.ToString();
			case 6:
				return Constants.ferrariWheelPrice6.ToString();
			case 7:
				return Constants.ferrariWheelPrice7.ToString();
			case 8:
				return Constants.ferrariWheelPrice8.ToString();
				
			default:
				return string.Empty;
			}
		case 4:
			switch(res){
			case 1:
				return Constants.lamboWheelPrice1.ToString();
			case 2:
				return Constants.lamboWheelPrice2.ToString();
			case 3:
				return Constants.lamboWheelPrice3.ToString();
			case 4:
				return Constants.lamboWheelPrice4.ToString();
			case 5:
				return Constants.lamboWheelPrice5.ToString();
			case 6:
				return Constants.lamboWheelPrice6.ToString();
			case 7:
				return Constants.lamboWheelPrice7.ToString();
			case 8:
				return Constants.lamboWheelPrice8.ToString();
			default:
				return string.Empty;
			}
		case 5:
			switch(res){
			case 1:
				return Constants.audiWheelPrice1.ToString();
			case 2:
				return Constants.audiWheelPrice2.ToString();
			case 3:
				return Constants.audiWheelPrice3.ToString();
			case 4:
				return Constants.audiWheelPrice4.ToString();
			case 5:
				return Constants.audiWheelPrice5.ToString();
			case 6:
				return Constants.audiWheelPrice6.ToString();
			case 7:
				return Constants.audiWheelPrice7.ToString();
			case 8:
				return Constants.audiWheelPrice8.ToString();
			default:
				return string.Empty;
			}
		default:
			return string.Empty;
		}
	}
	/// <summary>
	/// Same lookup for decals, with decal indices 1 to 3. ButtonHandler passes the literal decal
	/// number rather than reading it back.
	/// </summary>
	string getCarDecalPrice(int car,int res){
		switch (car) {
		case 1:
			switch(res){
			case 1:
				return Constants.porcheDecalPrice1.ToString();
			case 2:
				return Constants.porcheDecalPrice2.ToString();
			case 3:
				return Constants.porcheDecalPrice3.ToString();
			default:
				return string.Empty;
			}
		case 2:
			switch(res){
			case 1:
				return Constants.chevyDecalPrice1.ToString();
			case 2:
				return Constants.chevyDecalPrice2.ToString();
			case 3:
				return Constants.chevyDecalPrice3.ToString();
			default:
				return string.Empty;
			}
		case 3:
			switch(res){
			case 1:
				return Constants.ferrariDecalPrice1.ToString();
			case 2:
				return Constants.ferrariDecalPrice2.ToString();
			case 3:
				return Constants.ferrariDecalPrice3.ToString();
			default:
				return string.Empty;
			}
		case 4:
			switch(res){
			case 1:
				return Constants.lamboDecalPrice1.ToString();
			case 2:
				return Constants.lamboDecalPrice2.ToString();
			case 3:
				return Constants.lamboDecalPrice3.ToString();
			default:
				return string.Empty;
			}
		case 5:
			switch(res){
			case 1:
				return Constants.audiDecalPrice1.ToString();
			case 2:
				return Constants.audiDecalPrice2.ToString();
			case 3:
				return Constants.audiDecalPrice3.ToString();
			default:
				return string.Empty;
			}
		default:
			return string.Empty;
		}
	}
	/// <summary>
	/// Returns whether the browsed index equals the stored Active index, and logs both. Callers
	/// read the Active keys with a default of 0, which matches no item, so a missing key always
	/// leaves the select button showing.
	/// </summary>
	public bool selectUnselect(int var1,int var2){
		Debug.Log ("var1 is: " + var1 + " var2 is: " + var2);
		if(var1==var2){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Single entry point for many UI buttons, chosen by the clicked button's tag. The else-if
	/// chain runs only the first match, and a tag that matches nothing does nothing at all, not
	/// even the click sound.
	/// </summary>
	public void ButtonHandler(Button button){
		 
		 // Opens the colour tab. The colour tab is the only tab that turns the follow camera on
		 // instead of off.
		 if (button.tag == "color") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			colorBtn.interactable=false;
			rimBtn.interactable=true;
			decalBtn.interactable=true;
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
			// Shows the selected indicator when the current colour already equals ActiveColor, for
			// example right after Start has copied it.
			if(selectUnselect(PlayerData.GetColor (),PlayerPrefs.GetInt("ActiveColor",0))){
				colorSelectedBtn.SetActive(true);
				selectColorButton.SetActive(false);
			}else{
				colorSelectedBtn.SetActive(false);
				selectColorButton.SetActive(true);
			}
			// The colour must be recorded before any swatch changes it, because backSelect
			// restores this value. Clearing the flag in the same step stops a purchase from an
			// earlier visit from blocking that restore.
			tempColor = PlayerData.GetColor ();
			Constants.isColorBught = false;
			mainPanel.SetActive (false);
			mainMenuButton.SetActive (false);
			colorPanel.SetActive (true);
			decalPanel.SetActive (false);
			rimPanel.SetActive (false);

         } else if (button.tag == "red") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            PlayerData.SaveCarColor (1, PlayerData.GetCar());
			if (PlayerData.CheckUnlockColor (PlayerData.GetCar(), PlayerData.GetColor())) {
				Debug.Log ("red true");
				Debug.Log("red price: " + getCarPaintPrice(PlayerData.GetCar(),PlayerData.GetColor()));
			 
				ColorLockImage.SetActive (false);
				colorPrice.text = string.Empty;
				// Compares the literal 1 with ActiveColor: an owned red that is also active shows
				// the indicator, and an owned but inactive one shows select.
				if(selectUnselect(1,PlayerPrefs.GetInt("ActiveColor",0))){
					colorSelectedBtn.SetActive(true);
					selectColorButton.SetActive(false);
				}else{
					colorSelectedBtn.SetActive(false);
					selectColorButton.SetActive(true);
				}
				colorPriceImage.SetActive (false);
				buyColorButton.SetActive (false);
			} else {
				Debug.Log("red false");
				ColorLockImage.SetActive (true);
				Debug.Log("red price: " + getCarPaintPrice(PlayerData.GetCar(),PlayerData.GetColor()));
				colorPrice.text = getCarPaintPrice (PlayerData.GetCar(),PlayerData.GetColor()) + " SP";
				selectColorButton.SetActive (false);
				buyColorButton.SetActive (true);
				colorPriceImage.SetActive (true);
				colorSelectedBtn.SetActive(false);
			}

        } else if (button.tag == "dark") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            // The swatch tags map to colour indices in the order red 1, dark 2, yellow 3, blue 4,
            // black 5. That index also picks material n - 1 in changeCarDetails.
            PlayerData.SaveCarColor (2, PlayerData.GetCar());
			if (PlayerData.CheckUnlockColor (PlayerData.GetCar(), PlayerData.GetColor())) {
				
				ColorLockImage.SetActive (false);
				colorPrice.text = string.Empty;
				if(selectUnselect(2,PlayerPrefs.GetInt("ActiveColor",0))){
					colorSelectedBtn.SetActive(true);
					selectColorButton.SetActive(false);
				}else{
					colorSelectedBtn.SetActive(false);
					selectColorButton.SetActive(true);
				}
				buyColorButton.SetActive (false);
				colorPriceImage.SetActive (false);
			} else {
				ColorLockImage.SetActive (true);
				colorPrice.text = getCarPaintPrice (PlayerData.GetCar(),PlayerData.GetColor()) + " SP";
				selectColorButton.SetActive (false);
				buyColorButton.SetActive (true);
				colorPriceImage.SetActive (true);
				colorSelectedBtn.SetActive(false);
			}
        } else if (button.tag == "yellow") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            // Same flow for colour 3. It differs from the others only in the stored index and the
            // literal compared with ActiveColor.
            PlayerData.SaveCarColor (3, PlayerData.GetCar());
			if (PlayerData.CheckUnlockColor (PlayerData.GetCar(), PlayerData.GetColor())) {
				
				ColorLockImage.SetActive (false);
				colorPrice.text = string.Empty;
				if(selectUnselect(3,PlayerPrefs.GetInt("ActiveColor",0))){
					colorSelectedBtn.SetActive(true);
					selectColorButton.SetActive(false);
				}else{
					colorSelectedBtn.SetActive(false);
					selectColorButton.SetActive(true);
				}
				buyColorButton.SetActive (false);
				colorPriceImage.SetActive (false);
			} else {
				ColorLockImage.SetActive (true);
				colorPrice.text = getCarPaintPrice (PlayerData.GetCar(),PlayerData.GetColor()) + " SP";
				selectColorButton.SetActive (false);
				buyColorButton.SetActive (true);
				colorPriceImage.SetActive (true);
				colorSelectedBtn.SetActive(false);
			}
        } else if (button.tag == "blue") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            // Same flow for colour 4. Here the price image is hidden before the indicator is set,
            // which makes no difference to the result.
            PlayerData.SaveCarColor (4, PlayerData.GetCar());
			if (PlayerData.CheckUnlockColor (PlayerData.GetCar(), PlayerData.GetColor())) {
				
				ColorLockImage.SetActive (false);
				colorPrice.text = string.Empty;
				colorPriceImage.SetActive (false);
				if(selectUnselect(4,PlayerPrefs.GetInt("ActiveColor",0))){
					colorSelectedBtn.SetActive(true);
					selectColorButton.SetActive(false);
				}else{
					colorSelectedBtn.SetActive(false);
					selectColorButton.SetActive(true);
				}
				buyColorButton.SetActive (false);
			} else {
				ColorLockImage.SetActive (true);
				colorPrice.text = getCarPaintPrice (PlayerData.GetCar(),PlayerData.GetColor()) + " SP";
				selectColorButton.SetActive (false);
				buyColorButton.SetActive (true);
				colorPriceImage.SetActive (true);
				colorSelectedBtn.SetActive(false);
			}
        } else if (button.tag == "black") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            // Same flow for colour 5, which is also the material any out-of-range colour falls
            // back to.
            PlayerData.SaveCarColor (5, PlayerData.GetCar());
			if (PlayerData.CheckUnlockColor (PlayerData.GetCar(), PlayerData.GetColor())) {
				
				ColorLockImage.SetActive (false);
				colorPrice.text = string.Empty;
				colorPriceImage.SetActive (false);
				if(selectUnselect(5,PlayerPrefs.GetInt("ActiveColor",0))){
					colorSelectedBtn.SetActive(true);
					selectColorButton.SetActive(false);
				}else{
					colorSelectedBtn.SetActive(false);
					selectColorButton.SetActive(true);
				}
				buyColorButton.SetActive (false);
			} else {
				ColorLockImage.SetActive (true);
				colorPrice.text = getCarPaintPrice (PlayerData.GetCar(),PlayerData.GetColor()) + " SP";
				selectColorButton.SetActive (false);
				buyColorButton.SetActive (true);
				colorPriceImage.SetActive (true);
				colorSelectedBtn.SetActive(false);
			}
        } else if (button.tag == "wheels") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			colorBtn.interactable=true;
			rimBtn.interactable=false;
			decalBtn.interactable=true;
			
			mainPanel.SetActive (false);
			mainMenuButton.SetActive (false);
			rimPanel.SetActive (true);
			colorPanel.SetActive (false);
			decalPanel.SetActive (false);
			// Taken before nextRim or prevRim can change the rim, because backRim restores this
			// value unless a buy or select set Constants.isRimBought.
			tempWheel = PlayerData.GetRim ();
			Constants.isRimBought = false;
			if(selectUnselect(PlayerData.GetRim(),PlayerPrefs.GetInt("ActiveRim",0))){
				wheelSelectedBtn.SetActive(true);
				selectWheelButton.SetActive(false);
			}else{
				wheelSelectedBtn.SetActive(false);
				selectWheelButton.SetActive(true);
			}
			// The follow component is turned off for the scripted move and turned back on by
			// backRim or selectRim.
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = false;
			iTween.MoveTo (smoothFollowObject, iTween.Hash ("position", wheelTarget.transform.position, "time", 0.5f));
			// The wait matches the 0.5 s MoveTo time, so FadeToTire aims the camera at the wheel
			// only after the move has finished.
			StartCoroutine (FadeToTire (0.5f));
			Constants.isWheelCameraActive =true;
        } else if (button.tag == "MainCamera") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
			Constants.isWheelCameraActive = true;
		} else if (button.tag == "decals") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			
			colorBtn.interactable=true;
			rimBtn.interactable=true;
			decalBtn.interactable=false;
			// Recorded before any decal button changes the decal, because backDecal restores it
			// unless Constants.isDecalBought was set during this visit.
			tempDecal = PlayerData.GetDecal ();
			Constants.isDecalBought = false;
			Debug.Log ("inside decalPanel boughtCheck is: " + Constants.isDecalBought);
			mainPanel.SetActive (false);
			mainMenuButton.SetActive (false);
			decalPanel.SetActive (true);
			colorPanel.SetActive (false);
			rimPanel.SetActive (false);
			if(selectUnselect(PlayerData.GetDecal(),PlayerPrefs.GetInt("ActiveDecal",0))){
				decalSelectedBtn.SetActive(true);
				selectDecalButton.SetActive(false);
			}else{
				decalSelectedBtn.SetActive(false);
				selectDecalButton.SetActive(true);
			}
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = false;
			iTween.MoveTo (smoothFollowObject, iTween.Hash ("position", changeCarTarget.transform.position, "orienttopath", true, "time", 0.52f));
			StartCoroutine (FadeToTire2 (0.5f));
        } else if (button.tag == "deca_1") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            PlayerData.carDecal = 1;
            PlayerData.SaveCarDecal (1, PlayerData.GetCar());
			Debug.Log ("inside deca1 boughtCheck is: " + Constants.isDecalBought);
			if (PlayerData.CheckUnlockDecal (PlayerData.GetCar(), PlayerData.GetDecal())) {
				Debug.Log ("1 true");
				DecalLockImage.SetActive (false);
				decalPrice.text = string.Empty; 
				if(selectUnselect(1,PlayerPrefs.GetInt("ActiveDecal",0))){
					decalSelectedBtn.SetActive(true);
					selectDecalButton.SetActive(false);
				}else{
					decalSelectedBtn.SetActive(false);
					selectDecalButton.SetActive(true);
				}
				buyDecalButton.SetActive (false);
				decalPriceImage.SetActive (false);
			} else {	
				Debug.Log ("1 false");
				// The price lookup uses the literal decal number, not GetDecal, so the label
				// always shows decal 1's price for this car.
				decalPrice.text = getCarDecalPrice (PlayerData.GetCar(),1) + " SP";
				DecalLockImage.SetActive (true);
				selectDecalButton.SetActive (false);
				buyDecalButton.SetActive (true);
				decalPriceImage.SetActive (true);
				decalSelectedBtn.SetActive(false);
			}
			 
        } else if (button.tag == "deca_2") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            PlayerData.carDecal = 2;
            PlayerData.SaveCarDecal (2, PlayerData.GetCar());
			Debug.Log ("inside deca2 boughtCheck is: " + Constants.isDecalBought);
			if (PlayerData.CheckUnlockDecal (PlayerData.GetCar(), PlayerData.GetDecal())) {
				Debug.Log ("2 true");
				DecalLockImage.SetActive (false);
				decalPrice.text = string.Empty;         
				decalPriceImage.SetActive (false);
				if(selectUnselect(2,PlayerPrefs.GetInt("ActiveDecal",0))){
					decalSelectedBtn.SetActive(true);
					selectDecalButton.SetActive(false);
				}else{
					decalSelectedBtn.SetActive(false);
					selectDecalButton.SetActive(true);
				}
				buyDecalButton.SetActive (false);
			} else {
				Debug.Log ("2 false");
				decalPrice.text = getCarDecalPrice (PlayerData.GetCar(),2) + " SP";
				DecalLockImage.SetActive (true);
				decalPriceImage.SetActive (true);
				selectDecalButton.SetActive (false);
				buyDecalButton.SetActive (true);
				decalSelectedBtn.SetActive(false);
			}
            
        } else if (button.tag == "deca_3") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            PlayerData.carDecal = 3;
            PlayerData.SaveCarDecal (3, PlayerData.GetCar());
			Debug.Log ("inside deca3) boughtCheck is: " + Constants.isDecalBought);
			if (PlayerData.CheckUnlockDecal (PlayerData.GetCar(), PlayerData.GetDecal())) {
				Debug.Log ("3 true");
				DecalLockImage.SetActive (false);
				decalPrice.text = string.Empty;         
				decalPriceImage.SetActive (false);
				if(selectUnselect(3,PlayerPrefs.GetInt("ActiveDecal",0))){
					decalSelectedBtn.SetActive(true);
					selectDecalButton.SetActive(false);
				}else{
					decalSelectedBtn.SetActive(false);
					selectDecalButton.SetActive(true);
				}
				buyDecalButton.SetActive (false);
			} else {
				Debug.Log ("3 false");
				decalPrice.text = getCarDecalPrice (PlayerData.GetCar(),3) + " SP";
				DecalLockImage.SetActive (true);
				decalPriceImage.SetActive (true);
				selectDecalButton.SetActive (false);
				buyDecalButton.SetActive (true);
				decalSelectedBtn.SetActive(false);
			}
            
        } else if (button.tag == "next") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = false;
			iTween.MoveTo (smoothFollowObject, iTween.Hash ("position", changeCarTarget2.transform.position, "orienttopath", true,"time", 0.5f));
			StartCoroutine (backToCam (0.5f,1));
        } else if (button.tag == "prev") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = false;
			iTween.MoveTo (smoothFollowObject, iTween.Hash ("position", changeCarTarget2.transform.position, "orienttopath", true,  "time", 0.5f));
			StartCoroutine (backToCam (0.5f,2));
        } else if (button.tag == "nextRim") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            if (PlayerData.GetRim() < 8) {
				changeWheel (PlayerData.GetRim() + 1);
            }
			
        } else if (button.tag == "prevRim") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            if (PlayerData.GetRim() > 1) {
				changeWheel (PlayerData.GetRim() - 1);
            }
			
        } else if (button.tag == "levels") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            PlayerPrefs.SetInt ("ActiveCar", PlayerData.GetCar());
            PlayerPrefs.SetInt ("ActiveRim", PlayerData.GetRim());
            PlayerPrefs.SetInt ("ActiveColor", PlayerData.GetColor());
            PlayerPrefs.SetInt ("ActiveDecal", PlayerData.GetDecal());
			// Application.LoadLevel replaces the current scene, and the named scene must be in the
			// build settings.
			Application.LoadLevel ("LevelSelection");
			
        } else if (button.tag == "backMain") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            Application.LoadLevel ("MainMenu");
        } else if (button.tag == "backSelect") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			if (!Constants.isColorBught) {
				PlayerData.SaveCarColor (tempColor, PlayerData.GetCar());
			} else {
				Constants.isColorBught = false;
			}
			colorBtn.interactable=true;
			colorPanel.SetActive (false);
			mainPanel.SetActive (true);
        } else if (button.tag == "backRim") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			if (!Constants.isRimBought) {
				PlayerData.SaveCarRim (tempWheel, PlayerData.GetCar());
			} else {
				Constants.isRimBought = false;
			}
			rimBtn.interactable=true;
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
			rimPanel.SetActive (false);
			mainPanel.SetActive (true);
        } else if (button.tag == "backDecal") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
			if (!Constants.isDecalBought) {
				PlayerData.SaveCarDecal (tempDecal, PlayerData.GetCar());
				Debug.Log ("inside backDecal true boughtCheck is: " + Constants.isDecalBought);
			} else {
				Debug.Log ("inside backDecal false boughtCheck is: " + Constants.isDecalBought);
				Constants.isDecalBought = false;
			}
			decalBtn.interactable=true;
			smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
			decalPanel.SetActive (false);
			mainPanel.SetActive (true);
        } else if (button.tag == "store") {
			if(PlayerPrefs.GetInt("SoundValue") == 1){
				btnClick.Play ();
			}
            notEnoughPanel.SetActive (false);
			storePanel.SetActive (true);
        }
	}
	/// <summary>
	/// Buys the current car when the balance covers its price. It sets no Constants flag: the lock
	/// UI flips on the next frame through changeCarDetails, which checks PlayerData.CheckUnlockCar.
	/// A car index outside 1 to 5 matches no case and nothing happens.
	/// </summary>
	public void buyVehicle(){
		Debug.Log ("currency: " + PlayerPrefs.GetInt ("Currency", 0) + " price: " + Constants.porchePrice);
		switch (PlayerData.GetCar()) {
		case 1:
			// The check uses >=, so a balance equal to the price succeeds. A balance of 300 and a
			// price of 300 leaves 0, while 299 opens notEnoughPanel and changes nothing.
			if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porchePrice) {
				PlayerData.Unlock ("CarType", PlayerData.GetCar());
				// The balance is read again here and the price subtracted, so 500 against a price
				// of 300 stores 200, and Update shows it on the next frame.
				PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porchePrice);
            } else {
				Debug.Log ("You dont have Enough Cash to buy Porche");
				notEnoughPanel.SetActive (true);
			}
			break;
		case 2:
			if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyPrice) {
				PlayerData.Unlock ("CarType", PlayerData.GetCar());
				PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyPrice);
			} else {
				Debug.Log ("You dont have Enough Cash to buy chevy");
				notEnoughPanel.SetActive (true);
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariPrice) {
				PlayerData.Unlock ("CarType", PlayerData.GetCar());
				PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariPrice);
			} else {
				Debug.Log ("You dont have Enough Cash to buy ferrari");
				notEnoughPanel.SetActive (true);
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboPrice) {
				PlayerData.Unlock ("CarType", PlayerData.GetCar());
				PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboPrice);
			} else {
				Debug.Log ("You dont have Enough Cash to buy lambo");
				notEnoughPanel.SetActive (true);
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiPrice) {
				PlayerData.Unlock ("CarType", PlayerData.GetCar());
				PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiPrice);
			} else {
				Debug.Log ("You dont have Enough Cash to buy audi");
				notEnoughPanel.SetActive (true);
			}
			break;
		}
	}
	/// <summary>
	/// Makes the browsed rim the active one and returns to the main panel.
	/// </summary>
	public void selectRim(){
		// This flag stays true until the wheels tab clears it on its next open. The panel closes
		// here itself, so backRim is not needed after selecting.
		Constants.isRimBought = true;
		// Only the select methods and the "levels" button write the Active keys, so a buy alone
		// does not change which rim counts as selected.
		PlayerPrefs.SetInt ("ActiveRim", PlayerData.GetRim ());
		rimPanel.SetActive (false);
		mainPanel.SetActive (true);
		// The tabs hid the main menu button, and this path shows it again.
		mainMenuButton.SetActive (true);
		smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
		colorBtn.interactable=true;
		rimBtn.interactable=true;
		decalBtn.interactable=true;
	}
	/// <summary>
	/// Buys the current rim of the current car. The outer switch picks the car, the inner switch
	/// picks that car's price constant for rims 1 to 8, and any pair outside those ranges does
	/// nothing.
	/// </summary>
	public void buyRim(){
		switch (PlayerData.GetCar()) {
		case 1:
			switch(PlayerData.GetRim()){
			case 1:
				// Every branch follows the same order: check the balance, unlock, deduct, set
				// Constants.isRimBought so backRim keeps this rim, then swap the lock, price and
				// buy UI for the select button.
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice1) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice1);
					// Without this flag, backRim would put the rim recorded in tempWheel back
					// after the player had paid for the browsed one.
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					// Shows select rather than the selected indicator, because ActiveRim still
					// holds the previous rim until selectRim runs.
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice2) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice2);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					// Only the log text differs between these failure branches; every one of them
					// opens the same not-enough-funds panel.
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice3) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice3);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice4) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice4);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice5) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice5);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice6) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice6);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice7) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice7);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 8:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheWheelPrice8) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheWheelPrice8);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 2 uses its own eight rim price constants, with the same order of steps on success
		// and failure.
		case 2:
			switch(PlayerData.GetRim()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice1) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice1);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice2) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice2);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice3) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice3);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice4) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice4);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice5) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice5);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice6) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice6);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice7) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice7);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 8:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyWheelPrice8) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyWheelPrice8);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 3 branches: the same steps, checked against the third car's rim prices.
		case 3:
			switch(PlayerData.GetRim()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice1) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice1);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice2) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice2);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
					if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice3) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice3);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice4) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice4);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice5) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice5);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice6) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice6);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice7) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice7);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 8:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariWheelPrice8) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariWheelPrice8);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 4 branches: the same steps, checked against the fourth car's rim prices.
		case 4:
			switch(PlayerData.GetRim()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice1) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice1);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Plambo w1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice2) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice2);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w2");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice3) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice3);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w3");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
			if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice4) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice4);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w4");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice5) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice5);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w5");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice6) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice6);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w6");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice7) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice7);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w7");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 8:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboWheelPrice8) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboWheelPrice8);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy lambo w8");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 5 branches. In some of them the UI lines come in a different order, but each ends in
		// the same state.
		case 5:
			switch(PlayerData.GetRim()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice1) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice1);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche w1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice2) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice2);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w2");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice3) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice3);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w3");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice4) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice4);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w4");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice5) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice5);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w5");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice6) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice6);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
					selectWheelButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w6");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice7) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice7);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w7");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 8:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiWheelPrice8) {
					PlayerData.Unlock ("CarRim", PlayerData.GetCar(), PlayerData.GetRim());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiWheelPrice8);
					Constants.isRimBought=true;
					wheelLockImage.SetActive (false);
					buyWheelButton.SetActive (false);
					selectWheelButton.SetActive (true);
					wheelPrice.text = string.Empty;
					wheelPriceImage.SetActive (false);
				} else {
					Debug.Log ("You dont have Enough Cash to buy audi w8");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		
		}
	}
	/// <summary>
	/// Makes the browsed colour the active one and closes the paint panel.
	/// </summary>
	public void selectColor(){
		Constants.isColorBught = true;
		PlayerPrefs.SetInt ("ActiveColor", PlayerData.GetColor ());
		colorPanel.SetActive (false);
		mainPanel.SetActive (true);
		mainMenuButton.SetActive (true);
		smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
		colorBtn.interactable=true;
		rimBtn.interactable=true;
		decalBtn.interactable=true;
	}
	/// <summary>
	/// Buys the current colour of the current car, with colours 1 to 5 checked against per-car
	/// constants. Success unlocks, deducts and sets Constants.isColorBught so backSelect keeps the
	/// colour, and failure opens notEnoughPanel.
	/// </summary>
	public void buyColor(){
		switch (PlayerData.GetCar()) {
		case 1:
			// The colour read here is the one the last swatch stored, so the buy button applies to
			// the colour shown in the preview.
			switch(PlayerData.GetColor()){
			case 1:
				// The same >= rule applies, so a balance equal to the price buys the colour and
				// leaves 0.
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheColorPrice1) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheColorPrice1);
					// Keeps the paid colour on the car when the player leaves through backSelect
					// instead of selectColor.
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					// The select button appears, but ActiveColor is unchanged until selectColor
					// runs.
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche porcheColorPrice1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheColorPrice2) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheColorPrice2);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy porcheColorPrice2");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheColorPrice3) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheColorPrice3);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy porcheColorPrice3");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheColorPrice4) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheColorPrice4);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy porcheColorPrice4");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheColorPrice5) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheColorPrice5);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy porcheColorPrice5");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 2 colour branches: the same steps, checked against the second car's colour prices.
		case 2:
			switch(PlayerData.GetColor()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyColorPrice1) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyColorPrice1);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevyColorPrice1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyColorPrice2) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyColorPrice2);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevyColorPrice2");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyColorPrice3) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyColorPrice3);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevyColorPrice3");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyColorPrice4) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyColorPrice4);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevyColorPrice4");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyColorPrice5) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyColorPrice5);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevyColorPrice5");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 3 colour branches: the same steps, checked against the third car's colour prices.
		case 3:
			switch(PlayerData.GetColor()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariColorPrice1) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariColorPrice1);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrariColorPrice1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariColorPrice2) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariColorPrice2);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrariColorPrice2");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariColorPrice3) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariColorPrice3);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrariColorPrice3");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariColorPrice4) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariColorPrice4);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariColorPrice5) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariColorPrice5);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 4 colour branches: the same steps, checked against the fourth car's colour prices.
		case 4:
			switch(PlayerData.GetColor()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboColorPrice1) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboColorPrice1);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					buyColorButton.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboColorPrice2) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboColorPrice2);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboColorPrice3) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboColorPrice3);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboColorPrice4) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboColorPrice4);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboColorPrice5) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboColorPrice5);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 5 colour branches: the same steps, checked against the fifth car's colour prices.
		case 5:
			switch(PlayerData.GetColor()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiColorPrice1) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiColorPrice1);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiColorPrice2) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiColorPrice2);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiColorPrice3) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiColorPrice3);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiColorPrice4) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiColorPrice4);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					buyColorButton.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiColorPrice5) {
					PlayerData.Unlock ("CarColor", PlayerData.GetCar(), PlayerData.GetColor());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiColorPrice5);
					Constants.isColorBught = true;
					ColorLockImage.SetActive (false);
					buyColorButton.SetActive (false);
					colorPrice.text = string.Empty;
					colorPriceImage.SetActive (false);
					selectColorButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		}
	}
	/// <summary>
	/// Makes the browsed decal the active one and closes the decal panel.
	/// </summary>
	public void selectDecal(){
		// Logs the flag before it is overwritten, which shows whether a buy in this visit had
		// already set it.
		Debug.Log ("inside selectDecal() boughtCheck is: " + Constants.isDecalBought);
		// Stays true until the decals tab clears it on its next open.
		Constants.isDecalBought = true;
		PlayerPrefs.SetInt ("ActiveDecal", PlayerData.GetDecal ());
		decalPanel.SetActive (false);
		mainPanel.SetActive (true);
		mainMenuButton.SetActive (true);
		smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
		colorBtn.interactable=true;
		rimBtn.interactable=true;
		decalBtn.interactable=true;
	}
	/// <summary>
	/// Buys the current decal of the current car, with decals 1 to 3 checked against per-car
	/// constants. Success unlocks, deducts and sets Constants.isDecalBought so backDecal keeps the
	/// decal, and failure opens notEnoughPanel.
	/// </summary>
	public void buyDecal(){
		Debug.Log ("inside buyDecal() boughtCheck is: " + Constants.isDecalBought);
		switch (PlayerData.GetCar()) {
		case 1:
			// The decal read here is the one the last decal button stored, so the purchase matches
			// the decal shown on the car.
			switch(PlayerData.GetDecal()){
			case 1:
				// A balance equal to the price passes the >= check and ends at 0.
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheDecalPrice1) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheDecalPrice1);
					// Keeps the paid decal when the player leaves through backDecal.
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche Decal 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheDecalPrice2) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheDecalPrice2);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.porcheDecalPrice3) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.porcheDecalPrice3);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Decal");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 2 decal branches: the same steps, checked against the second car's decal prices.
		case 2:
			switch(PlayerData.GetDecal()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyDecalPrice1) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyDecalPrice1);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyDecalPrice2) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyDecalPrice2);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.chevyDecalPrice3) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.chevyDecalPrice3);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 3 decal branches: the same steps, checked against the third car's decal prices.
		case 3:
			switch(PlayerData.GetDecal()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariDecalPrice1) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariDecalPrice1);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariDecalPrice2) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariDecalPrice2);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.ferrariDecalPrice3) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.ferrariDecalPrice3);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 4 decal branches: the same steps, checked against the fourth car's decal prices.
		case 4:
			switch(PlayerData.GetDecal()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboDecalPrice1) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboDecalPrice1);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboDecalPrice2) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboDecalPrice2);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.lamboDecalPrice3) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.lamboDecalPrice3);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		// Car 5 decal branches: the same steps, checked against the fifth car's decal prices.
		case 5:
			switch(PlayerData.GetDecal()){
			case 1:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiDecalPrice1) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiDecalPrice1);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy Porche wheel 1");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiDecalPrice2) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiDecalPrice2);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy chevy");
					notEnoughPanel.SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Currency", 0) >= Constants.audiDecalPrice3) {
					PlayerData.Unlock ("CarDecal", PlayerData.GetCar(), PlayerData.GetDecal());
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency", 0) - Constants.audiDecalPrice3);
					Constants.isDecalBought = true;
					DecalLockImage.SetActive (false);
					buyDecalButton.SetActive (false);
					decalPrice.text = string.Empty;
					decalPriceImage.SetActive (false);
					selectDecalButton.SetActive (true);
				} else {
					Debug.Log ("You dont have Enough Cash to buy ferrari");
					notEnoughPanel.SetActive (true);
				}
				break;
			}
			break;
		}
	}
	/// <summary>
	/// Started by the wheels tab. It waits for the camera move to finish, then points the camera at
	/// the wheel.
	/// </summary>
	IEnumerator FadeToTire(float waitTime){
		// Counts scaled time, which is why Start forces timeScale to 1.
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("inside FadeToTire");
		// Needs a Camera component on smoothFollowObject, or GetComponent returns null and this
		// line throws. It turns the camera at once, and the zero-time LookTo that follows names an
		// oncomplete callback.
		smoothFollowObject.GetComponent<Camera>().transform.LookAt(wheelTarget.transform.position);
		iTween.LookTo (smoothFollowObject, iTween.Hash ("looktarget", wheelTarget.transform.position, "oncomplete", "onCompleteAnimation", "time", 0f));
		
	}
	/// <summary>
	/// Started by the decals tab. After the wait it turns the camera toward decalTarget over 0.5 s.
	/// </summary>
	IEnumerator FadeToTire2(float waitTime){
		yield return new WaitForSeconds (waitTime);
		iTween.LookTo (smoothFollowObject, iTween.Hash ("looktarget", decalTarget.transform.position, "time", 0.5f));
	}
	/// <summary>
	/// Waits out the camera move, then steps the stored car index. A check of 1 moves forward and
	/// any other value moves back. It updates the navigation buttons and re-enables the follow
	/// camera in every case.
	/// </summary>
	IEnumerator backToCam(float waitTime, int check){
		yield return new WaitForSeconds (waitTime);
		if (check == 1) {
			// Stops at 5, so a forward step from 5 changes nothing except re-enabling follow. From
			// 4 it stores 5 and hides the next button.
			if(PlayerData.GetCar() < 5){
				PlayerData.SaveCar(PlayerData.GetCar()+1);
				// Sets the lock image and price right away. changeCarDetails writes the same
				// values on the next frame anyway.
				if (PlayerData.CheckUnlockCar (PlayerData.GetCar())) {
					lockImage.SetActive (false);
					price.text = string.Empty;
				} else {
					lockImage.SetActive (true);
					price.text = getCarPrice (PlayerData.GetCar()) + " SP";
				}
				if (PlayerData.GetCar() == 5) {
					nextCarButton.SetActive (false);
					prevCarButton.SetActive (true);
				} else {
					nextCarButton.SetActive (true);
					prevCarButton.SetActive (true);
				}
			}
		} else {
			// Stops at 1. From 2 it stores 1 and hides the previous button, and the lock UI is
			// left to changeCarDetails.
			if (PlayerData.GetCar() > 1) {
				PlayerData.SaveCar(PlayerData.GetCar() - 1);
				if (PlayerData.GetCar()== 1) {
					prevCarButton.SetActive (false);
					nextCarButton.SetActive (true);
				} else {
					prevCarButton.SetActive (true);
					nextCarButton.SetActive (true);
				}
			}
		}
		// Runs even when the index did not change, so the camera always goes back to following
		// after a next or previous click.
		smoothFollowObject.GetComponent<SmoothFollowOld> ().enabled = true;
	}
	/// <summary>
	/// Closes the store for item values 1 to 5, and any other value leaves it open. The code itself
	/// credits nothing to the balance.
	/// </summary>
	public void buyStoreItem(int currency){
		switch (currency) {
		case 1:
			storePanel.SetActive(false);
			break;
		case 2:
			storePanel.SetActive(false);
			break;
		case 3:
			storePanel.SetActive(false);
			break;
		case 4:
			storePanel.SetActive(false);
			break;
		case 5:
			storePanel.SetActive(false);
			break;
		}
		// When Constants.noAdsCheck is set, the main panel is shown again and the flag is cleared,
		// so this happens once per setting.
		if (Constants.noAdsCheck) {
			mainPanel.SetActive(true);
			Constants.noAdsCheck =false;
		}
	}
	/// <summary>
	/// Hides the store and applies the same noAdsCheck rule as buyStoreItem.
	/// </summary>
	public void closeStorePanel(){
		storePanel.SetActive (false);
		if (Constants.noAdsCheck) {
			mainPanel.SetActive(true);
			Constants.noAdsCheck =false;
		}
	}
	/// <summary>
	/// Only hides the panel; the balance and the browsed item are left as they were.
	/// </summary>
	public void closeNotEnoughPanel(){
		notEnoughPanel.SetActive (false);
	}

	
	/// <summary>
	/// Stores the given rim for the current car and updates the rim panel's lock, price and select
	/// state. The wheel material itself changes on the next frame in changeCarDetails. Values
	/// outside 1 to 8 store rim 1.
	/// </summary>
	public void changeWheel(int wheelNumber){
		switch (wheelNumber) {
		case 1:
			// The rim is stored first because the unlock check and the price lookup read it back
			// through GetRim.
			PlayerData.SaveCarRim(1,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				// Owned and active shows the indicator, and owned but inactive shows select.
				// ActiveRim defaults to 0 when absent, so nothing then counts as active.
				if(selectUnselect(1,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 2, the first index reached from rim 1 through nextRim.
		case 2:
			PlayerData.SaveCarRim(2,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(2,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 3.
		case 3:
			PlayerData.SaveCarRim(3,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(3,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 4. From here on, the branches also log on each path.
		case 4:
			PlayerData.SaveCarRim(4,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				Debug.Log("red true");
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(4,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				Debug.Log("red false");
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 5.
		case 5:
			PlayerData.SaveCarRim(5,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				Debug.Log("red true");
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(5,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				Debug.Log("red false");
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 6.
		case 6:
			PlayerData.SaveCarRim(6,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				Debug.Log("red true");
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(6,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				Debug.Log("red false");
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 7.
		case 7:
			PlayerData.SaveCarRim(7,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				Debug.Log("red true");
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(7,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				Debug.Log("red false");
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Same flow for rim 8, the upper bound that nextRim checks before calling.
		case 8:
			PlayerData.SaveCarRim(8,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				Debug.Log("red true");
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(8,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				Debug.Log("red false");
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		// Any other number, such as 0 or 9, stores rim 1 and compares 1 with ActiveRim, so it
		// behaves exactly like the rim 1 case.
		default:
			PlayerData.SaveCarRim(1,PlayerData.GetCar());
			if(PlayerData.CheckUnlockRim(PlayerData.GetCar(),PlayerData.GetRim()))
			{
				Debug.Log("red true");
				wheelLockImage.SetActive (false);
				wheelPrice.text=string.Empty;
				if(selectUnselect(1,PlayerPrefs.GetInt("ActiveRim",0))){
					wheelSelectedBtn.SetActive(true);
					selectWheelButton.SetActive(false);
				}else{
					wheelSelectedBtn.SetActive(false);
					selectWheelButton.SetActive(true);
				}
				buyWheelButton.SetActive (false);
				wheelPriceImage.SetActive (false);
			}else{
				Debug.Log("red false");
				wheelPrice.text=getCarTyrePrice(PlayerData.GetCar(),PlayerData.GetRim()) + " SP";
				wheelLockImage.SetActive(true);
				selectWheelButton.SetActive(false);
				buyWheelButton.SetActive(true);
				wheelPriceImage.SetActive (true);
				wheelSelectedBtn.SetActive(false);
			}
			break;
		}
	}
}
