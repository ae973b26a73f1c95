/*
 * Drives a timed hunt and its IMGUI screens in a Unity scene. Start loads the ball count and the
 * rating counter from PlayerPrefs and registers AdColony and interstitial callbacks. Update then
 * counts down timein and time_wave, firing radar pings whose range band sets one of daleko, sredne
 * or blizko, and spawns a random prefab from cats once timein runs out, provided at least one ball
 * is left. OnGUI reads those flags to pick a status line and opens a two-page collection menu that
 * pauses time, shows which cat_save keys exist, toggles the language and may show a rating prompt.
 * Other scripts share the static fields and must set cat_active and poket_ball_spawn_active back
 * to true to resume spawning.
 */
using UnityEngine;

public class giroscope : MonoBehaviour
{
	/// <summary>
	/// poketball is the ball count shown in the HUD, and a cat spawns only while it is at least 1.
	/// timein is the seconds left before a cat appears, and its size picks the ping band.
	/// </summary>
	public static float poketball,timein;
	
	/// <summary>
	/// time_wave is the seconds until the next radar ping. language_number is reread from the
	/// language key in OnGUI: 1 selects the Russian strings, and any other value selects the
	/// English ones.
	/// </summary>
	private float time_wave,language_number;
	
	/// <summary>
	/// Index into cats of the most recently spawned prefab, also saved under cat_find.
	/// </summary>
	public	int n;
	/// <summary>
	/// Starts at 0, so no bonus ball can spawn before the first ping rolls it.
	/// </summary>
	private int ball_roll;
	/// <summary>
	/// Counts collection-menu openings while no rating answer is stored. It is kept under
	/// rate_newgame so the count survives restarts.
	/// </summary>
	private float rate_newgame;
	/// <summary>
	/// While true, Update runs both countdowns. It turns false when a cat spawns, and only other
	/// code can set it true again.
	/// </summary>
	public static bool cat_active;
	/// <summary>
	/// True while the collection menu is open. Every OnGUI call that draws the menu also freezes
	/// time.
	/// </summary>
	bool menu_collection;
	public static bool poket_ball_spawn_active;
	/// <summary>
	/// Every place in Update that sets one of daleko, sredne, blizko or nashel clears the other
	/// three, so at most one is true. OnGUI shows the status line of whichever one that is.
	/// </summary>
	private bool daleko;
	private bool sredne;
	private bool blizko;
	/// <summary>
	/// Opening the menu sets page1. The next and back buttons swap page1 and page2, so the menu
	/// shows one page at a time.
	/// </summary>
	private bool page1;
	private bool page2;
	/// <summary>
	/// When true, the rating dialog is drawn over the collection menu. It is decided only when the
	/// menu opens.
	/// </summary>
	private bool rate_gp;
	public static bool nashel;
	
	public GameObject radar_effect;
	public GameObject pball;
	private GameObject current_cat;
	/// <summary>
	/// A cat is chosen from these prefabs uniformly at random when it spawns.
	/// </summary>
	public GameObject[] cats;
	
	public AudioClip ping;
	
	/// <summary>
	/// cat01 to cat22 fill the collection slots whose cat_save key exists, and nocat fills the
	/// rest.
	/// </summary>
	public Texture2D button1, button_no, button_no_ru, button3, button4, button5, button6, button7, button8, background, ramka, ball_small, cat01, cat02, cat03, cat04, cat05, cat06, cat07,
					 cat08, cat09, cat10, cat11, cat12, cat13, cat14, cat15, cat16, cat17, cat18, cat19, cat20, cat21, cat22, nocat, next_page, back_page, transparent;
	
	private bool reclam;
	public string appVersion = "1.0";
	/// <summary>
	/// Both are passed to AdColony in Start, after ConfigureZoneString has assigned them.
	/// </summary>
	public string appId = string.Empty;
	public string zoneId = string.Empty;
	
	void Start()
	{
		AdmobVNTIS_Interstitial interstitial = AdmobVNTIS_Interstitial._get();
        if( interstitial != null )
        {
            interstitial.OnAdOpened += callThisMethodWhenAdOpened;
        }
		
		// Must run before Configure, because Configure and the later availability checks read
		// zoneId.
		ConfigureZoneString();
        AdColony.Configure(appVersion, appId, new string[]{zoneId});
        AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
        AdColony.OnV4VCResult = AddVideoReward;
		
		// A saved count takes priority, and a first run starts with 3 balls.
		if (PlayerPrefs.HasKey("poketballs")){
			poketball=PlayerPrefs.GetFloat("poketballs");
			}else{
				poketball=3;
			}
		
		poket_ball_spawn_active=true;
		cat_active=true;
		menu_collection=false;
		// This is the integer overload of Random.Range, so timein starts at a whole 30 to 49
		// seconds, well inside the far band.
		timein = Random.Range(30,50);
		// time_wave starts at 0, so the first ping comes about 5 seconds in.
		time_wave+=5;
		if (PlayerPrefs.HasKey("rate_newgame")){
			rate_newgame=PlayerPrefs.GetFloat("rate_newgame");
			}else{
				rate_newgame=0;
			}
		
	}
	
	void Update () {
	
		// Both countdowns stop while cat_active is false, so no ping or cat occurs until another
		// script resumes the hunt. Time.deltaTime is also 0 while the collection menu holds
		// timeScale at 0, which pauses them.
		if (cat_active==true){
		timein-=Time.deltaTime;
		time_wave-=Time.deltaTime;
			// ball_roll is only re-rolled at each ping. A bonus ball therefore spawns when the last roll
			// was 7: a 1 in 16 chance on a far ping, 1 in 24 on a medium ping and 1 in 38 on a
			// near ping. Only one ball can spawn until another script sets poket_ball_spawn_active
			// back to true.
			if (ball_roll==7 & poket_ball_spawn_active==true){
				Instantiate(pball,new Vector3(Random.Range(-2.3f,2.3f),Random.Range(-2.0f,3.3f),1),Quaternion.Euler(0,0,0));
				// The ball is re-rolled over 0 to 99 right after a spawn. Because
				// poket_ball_spawn_active is now false, another 7 cannot spawn a second ball.
				ball_roll=Random.Range(0,100);
				poket_ball_spawn_active=false;		
			}
					
			// The three ping checks run in order within one frame. When time_wave has only just
			// dropped below 0, a far ping adds at least 5, so the later checks fail that frame. In
			// effect the far band is timein at 20 or more, the medium band 11 to 20 and the near
			// band 1 to 11.
			if (time_wave <= 0 & timein >= 20){
				Instantiate(radar_effect,new Vector3(2.11f,6.23f,2.6f),Quaternion.Euler(270.0f,0,0));
				ball_roll=Random.Range(0,16);
				
				gameObject.audio.clip=ping;
				gameObject.audio.Play();
				daleko=true;
				sredne=false;
				blizko=false;
				nashel=false;
				// Integer range, so the next far ping comes 5 to 21 whole seconds later.
				time_wave+=Random.Range(5,22);
			}
			// Once time_wave <= 0 holds, time_wave <= 19 always holds too, so the timein test
			// alone picks this band.
			if (time_wave <= 0 & timein >= 11  & time_wave <= 19){
				Instantiate(radar_effect,new Vector3(2.11f,6.23f,2.6f),Quaternion.Euler(270.0f,0,0));
				ball_roll=Random.Range(0,24);
				
				gameObject.audio.clip=ping;
				gameObject.audio.Play();
				daleko=false;
				sredne=true;
				blizko=false;
				nashel=false;
				// This adds 0 to 7 seconds. From timein 15 it can reach 22, which puts the search
				// back in the far band for the next ping.
				timein+=Random.Range(0,8);
				time_wave+=3;
			}
			// Near pings come every second and delay the cat by 0 or 1 second. No ping fires below
			// timein 1, so the last second before a cat is silent.
			if (time_wave <= 0 & timein >= 1  & time_wave <= 10){
				Instantiate(radar_effect,new Vector3(2.11f,6.23f,2.6f),Quaternion.Euler(270.0f,0,0));
				ball_roll=Random.Range(0,38);

				gameObject.audio.clip=ping;
				gameObject.audio.Play();
				daleko=false;
				sredne=false;
				blizko=true;
				nashel=false;
				timein+=Random.Range(0,2);
				time_wave+=1;
			}
		}
		// Checked after the ping blocks, so it uses the timein they left this frame.
		if (timein <= 0 & cat_active == true){
			// Without a ball, the spawn is put off by 2 to 14 whole seconds while the countdown
			// keeps running. Pings resume because timein is back at 1 or more.
			if(poketball >= 1){
			
			// Integer Range excludes the upper bound, so n runs from 0 to cats.Length - 1.
			n=Random.Range(0,cats.Length);
			PlayerPrefs.SetFloat("cat_find",n);
			current_cat=cats[n];
			Instantiate(current_cat, new Vector3(0,0,0.5f),Quaternion.identity);
			daleko=false;
			sredne=false;
			blizko=false;
			nashel=true;
			cat_active=false;
			// The next countdown is 30 to 59 seconds, but it starts only once cat_active is true
			// again. Adding 10 to time_wave delays the first ping after that.
			timein = Random.Range(30,60);
			time_wave+=10;
			}else{
				timein+=Random.Range(2,15);
			}
		}
	}
	
	/// <summary>
	/// Called from Start before AdColony.Configure, so these values replace any appId and zoneId
	/// set on the component.
	/// </summary>
	public void ConfigureZoneString()
    {
        appId  = "YOUR_ADCOLONY_APP_ID";
        zoneId = "YOUR_ADCOLONY_ZONE_ID";
    }

    /// <summary>
    /// Registered in Start as AdColony.OnAdAvailabilityChange.
    /// </summary>
    public void OnAdAvailabilityChange(bool available, string zoneIdChanged)
    {
        if (available && zoneId == zoneIdChanged)
        {
        }
    }

    /// <summary>
    /// Adds the rewarded-video amount to the ball count, only when the video was watched through.
    /// </summary>
    public void AddVideoReward(bool success, string currencyName, int currencyAwarded)
    {
        // Registered in Start as AdColony.OnV4VCResult. With 2 balls and 3 awarded, poketball
        // becomes 5.
        if (success) poketball = poketball + currencyAwarded;
	}
	
	
	/// <summary>
	/// IMGUI draws controls in call order, so later controls appear over earlier ones. That is why
	/// the rating dialog comes last.
	/// </summary>
	void OnGUI()
	{
			// When all three flags are true, the whole GUI is skipped. If any of them is false,
			// everything below is drawn.
			if (ball_script.caught_cat == true & menu_collection == true & intro.start_intro == true){
			}else{
			
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		// Sizes scale with screen width. On a 720-pixel-wide screen this font is 60 and the status
		// font below is 45.
		GUI.skin.label.fontSize = Screen.width/12;
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(Screen.width/1.5f ,Screen.height/1.1f ,100,100 ), "x "+poketball);
		
		GUI.skin.label.fontSize = Screen.width/16;
		
		// The key is reread on every call, so a language change saved from the menu shows at once.
		// Without the key, language_number keeps its last value, which starts at 0, so English is
		// shown.
		if (PlayerPrefs.HasKey("language")){
		language_number=PlayerPrefs.GetFloat("language");
			}
		
		if(daleko == true){
			if (language_number==1){
			GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Продолжайте искать...");
			}else{
			GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Keep search...");
			}
					
		}
		if(sredne == true){
			if (language_number==1){
			GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Блокемон где-то рядом...");
			}else{
			GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Blockymon somewhere near...");
			}
		}
		if(blizko == true){
			if (language_number==1){
            GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Блокемон совсем близко...");
			}else{
			GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Round the corner...");
			}
		}
			
		if(nashel == true){
			if (language_number==1){
            GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2f,Screen.height/5f), "Вы встретили Блокемона");
			}else{
			GUI.Label(new Rect(Screen.width/15f ,Screen.height/7f ,Screen.width/2.2f,Screen.height/5f), "You have met Blockymon");
			}
		}
			
			
			// Presses are ignored while intro.start_intro and ball_script.button_ball_press are
			// both true.
			if(GUI.Button(new Rect(Screen.width/15 ,Screen.height/40 ,Screen.width/3,128),button3,string.Empty)){
				
				if (intro.start_intro & ball_script.button_ball_press){}else{
				
				menu_collection=true;
				page1=true;
				page2=false;
				
				// Once rate_gp is saved, by either answer in the dialog, the prompt never returns.
				// Until then each opening increments the count and rolls 0 to 3. A prompt needs a
				// roll of 3 and a count of at least 3, so the first two openings never prompt and
				// later ones prompt 1 time in 4.
				if (PlayerPrefs.HasKey("rate_gp")){
					rate_gp=false;
					}else{
						int rate_roll=Random.Range(0,4);
						rate_newgame=rate_newgame+1;
						PlayerPrefs.SetFloat("rate_newgame",rate_newgame);
						if (rate_roll==3 & rate_newgame>=3){
							
						rate_gp=true;
						
						
						
						}else{rate_gp=false;}
						
					}
				
				}
				} 
			
			if(menu_collection == true){
				// Set on every call while the menu is open, which freezes Update's countdowns. The
				// rating buttons set timeScale to 1, but the next call sets it back to 0 until the
				// close button is pressed.
				Time.timeScale = 0;
			
			// Padding is zeroed here because the rating dialog sets it to 10.
			GUI.skin.label.padding.left = 0;
			GUI.skin.label.padding.right = 0; 
			GUI.skin.label.padding.top = 0;
			GUI.skin.label.padding.bottom = 0;


			
				GUI.skin.label.alignment = TextAnchor.UpperLeft; 
				GUI.skin.label.fontSize = Screen.width/12;
				GUI.skin.label.normal.textColor = Color.black;
				
				if (PlayerPrefs.HasKey("language")){
					language_number=PlayerPrefs.GetFloat("language");
				}
				
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),background);
				
				if (language_number==1){
				GUI.Label(new Rect(Screen.width/10,Screen.height/40,400,100 ), "Коллекция");
				}else{
				GUI.Label(new Rect(Screen.width/10,Screen.height/40,400,100 ), "Collection");
				}
				
				GUI.DrawTexture(new Rect(Screen.width/1.5f,Screen.height/40,Screen.width/10,Screen.width/10),ball_small);
				GUI.Label(new Rect(Screen.width/1.27f,Screen.height/40,400,100), "x "+poketball);
				
				GUI.skin.label.alignment = TextAnchor.UpperCenter;
				
				// The twelve frames form a grid of three columns and four rows, with squares a
				// quarter of the screen wide. At 720 pixels the columns start near 72, 282 and
				// 497, and each square is 180 pixels.
				GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/10f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/10f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/10f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/3.75f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/3.75f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/3.75f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/2.3f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/2.3f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/2.3f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/1.65f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/1.65f,Screen.width/4,Screen.width/4),ramka);
				GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/1.65f,Screen.width/4,Screen.width/4),ramka);
				
					// Page 1 fills the first eleven cells with cats 01 to 11 and uses the twelfth
					// as the next-page button.
					if (page1==true){	
				
					// A slot shows its cat only when that cat_save key exists. The stored value is
					// not read.
					if (PlayerPrefs.HasKey("cat_save_01")){ 
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/10f,Screen.width/4,Screen.width/4),cat01);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/10f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_02")){
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/10f,Screen.width/4,Screen.width/4),cat02);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/10f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_03")){ 
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/10f,Screen.width/4,Screen.width/4),cat03);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/10f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_04")){
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/3.75f,Screen.width/4,Screen.width/4),cat04);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/3.75f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_05")){ 
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/3.75f,Screen.width/4,Screen.width/4),cat05);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/3.75f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_06")){
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/3.75f,Screen.width/4,Screen.width/4),cat06);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/3.75f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_07")){ 
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/2.3f,Screen.width/4,Screen.width/4),cat07);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/2.3f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_08")){
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/2.3f,Screen.width/4,Screen.width/4),cat08);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/2.3f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_09")){ 
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/2.3f,Screen.width/4,Screen.width/4),cat09);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/2.3f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_10")){
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/1.65f,Screen.width/4,Screen.width/4),cat10);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/1.65f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_11")){ 
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/1.65f,Screen.width/4,Screen.width/4),cat11);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/1.65f,Screen.width/4,Screen.width/4),nocat);
					}
					
					if(GUI.Button(new Rect(Screen.width/1.45f,Screen.height/1.65f,Screen.width/4,Screen.width/4),next_page,string.Empty)){
						page1=false;
						page2=true;
					}
					
					
				}	
				// Page 2 uses the first cell as the back button and fills the other eleven with
				// cats 12 to 22, so the two pages show 22 cats in total.
				if (page2==true){	
				
				
					if(GUI.Button(new Rect(Screen.width/10,Screen.height/10f,Screen.width/4,Screen.width/4),back_page,string.Empty)){
						page1=true;
						page2=false;
					}
					
					if (PlayerPrefs.HasKey("cat_save_12")){
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/10f,Screen.width/4,Screen.width/4),cat12);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/10f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_13")){ 
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/10f,Screen.width/4,Screen.width/4),cat13);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/10f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_14")){
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/3.75f,Screen.width/4,Screen.width/4),cat14);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/3.75f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_15")){
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/3.75f,Screen.width/4,Screen.width/4),cat15);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/3.75f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_16")){ 
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/3.75f,Screen.width/4,Screen.width/4),cat16);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/3.75f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_17")){
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/2.3f,Screen.width/4,Screen.width/4),cat17);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/2.3f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_18")){ 
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/2.3f,Screen.width/4,Screen.width/4),cat18);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/2.3f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_19")){
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/2.3f,Screen.width/4,Screen.width/4),cat19);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/2.3f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_20")){ 
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/1.65f,Screen.width/4,Screen.width/4),cat20);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/10,Screen.height/1.65f,Screen.width/4,Screen.width/4),nocat);
					}
					if (PlayerPrefs.HasKey("cat_save_21")){
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/1.65f,Screen.width/4,Screen.width/4),cat21);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/2.55f,Screen.height/1.65f,Screen.width/4,Screen.width/4),nocat);
					}				
					if (PlayerPrefs.HasKey("cat_save_22")){ 
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/1.65f,Screen.width/4,Screen.width/4),cat22);
					}else{
					GUI.DrawTexture(new Rect(Screen.width/1.45f,Screen.height/1.65f,Screen.width/4,Screen.width/4),nocat);
					}
				}	
				// The same button toggles the saved language between 1 and 0.
				if (language_number==1){	
					if(GUI.Button(new Rect(Screen.width/9,Screen.height/1.25f,Screen.width/4,Screen.width/5),button7,string.Empty)){
					PlayerPrefs.SetFloat("language",0);
					language_number=0;
					} }else{	
					if(GUI.Button(new Rect(Screen.width/9,Screen.height/1.25f,Screen.width/4,Screen.width/5),button7,string.Empty)){
					PlayerPrefs.SetFloat("language",1);
					language_number=1;
					}
					}
				
				// Pressing this button offers a rewarded video.
				if(GUI.Button(new Rect(Screen.width/2.4f,Screen.height/1.25f,Screen.width/4,Screen.width/5),button5,string.Empty)){
					// The video is offered only when AdColony reports one available for zoneId.
					// The reward arrives later through AddVideoReward.
					if (AdColony.IsVideoAvailable(zoneId)) AdColony.OfferV4VC(true, zoneId);
					}
				
					
				// Closing restores normal time, drops any pending rating prompt and shows an
				// interstitial.
				if(GUI.Button(new Rect(Screen.width/1.4f,Screen.height/1.25f,Screen.width/4,Screen.width/5),button8,string.Empty)){
						Time.timeScale = 1;
						rate_gp=false;
						menu_collection=false;
						AdmobVNTIS_Interstitial._showInterstitialImmediately();
				}
				
				
			
				// Drawn after the menu so it sits on top, and it keeps time frozen as well.
				if (rate_gp==true){
					Time.timeScale = 0;
					GUI.skin.label.alignment = TextAnchor.UpperCenter;
					GUI.skin.label.padding.left = 10;
					GUI.skin.label.padding.right = 10; 
					GUI.skin.label.padding.top = 10;
					GUI.skin.label.padding.bottom = 10;
					GUI.skin.label.fontSize = Screen.width/17;
					GUI.skin.label.normal.textColor = Color.white;
					
					if (PlayerPrefs.HasKey("language")){
					language_number=PlayerPrefs.GetFloat("language");
				}
				
					// The box is centered: x is width/2 minus width/3, which is width/6. On a
					// 720-wide screen it starts at 120 and is 480 wide.
					GUI.DrawTexture(new Rect((Screen.width/2)-((Screen.width/1.5f)/2) ,(Screen.height/2)-((Screen.height/2)/2.1f) ,(Screen.width/1.5f),(Screen.height/2.3f)),transparent);
					
					if (language_number==1){
					GUI.Label(new Rect((Screen.width/2)-((Screen.width/1.5f)/2) ,(Screen.height/2)-((Screen.height/2)/2.2f) ,(Screen.width/1.5f),(Screen.height/2) ), "Вам понравилось? Оцените игру в Google Play");
					}else{
					GUI.Label(new Rect((Screen.width/2)-((Screen.width/1.5f)/2) ,(Screen.height/2)-((Screen.height/2)/2.2f) ,(Screen.width/1.5f),(Screen.height/2) ), "Did you like it? Rate this game on Google Play");
					}
					
					// Accepting opens the store page, then saves rate_gp so the prompt never
					// appears again. It also restores the zero padding that the menu expects.
					if(GUI.Button(new Rect(Screen.width/4 ,Screen.height/2.5f ,Screen.width/2,Screen.width/4),button1,string.Empty)){
						Time.timeScale = 1;
						Application.OpenURL("market://details?id=com.example.blockymon2");
						PlayerPrefs.SetFloat("rate_gp",1);
						GUI.skin.label.padding.left = 0;
						GUI.skin.label.padding.right = 0; 
						GUI.skin.label.padding.top = 0;
						GUI.skin.label.padding.bottom = 0;
						rate_gp=false;
						
						
					}
					// Declining picks the button texture by language. Like accepting, it saves
					// rate_gp so the prompt is not offered again.
					if (language_number==1){	
					if(GUI.Button(new Rect(Screen.width/4 ,Screen.height/1.9f ,Screen.width/2,Screen.width/4),button_no_ru,string.Empty)){
						Time.timeScale = 1;
						PlayerPrefs.SetFloat("rate_gp",1);
						GUI.skin.label.padding.left = 0;
						GUI.skin.label.padding.right = 0; 
						GUI.skin.label.padding.top = 0;
						GUI.skin.label.padding.bottom = 0;
						rate_gp=false;
					}
					
					}else{
					
					if(GUI.Button(new Rect(Screen.width/4 ,Screen.height/1.9f ,Screen.width/2,Screen.width/4),button_no,string.Empty)){
						Time.timeScale = 1;
						PlayerPrefs.SetFloat("rate_gp",1);
						GUI.skin.label.padding.left = 0;
						GUI.skin.label.padding.right = 0; 
						GUI.skin.label.padding.top = 0;
						GUI.skin.label.padding.bottom = 0;
						rate_gp=false;
					}
					
					}
					}
				
			}
	}
}
	
	/// <summary>
	/// Subscribed in Start to the interstitial's OnAdOpened when an interstitial instance exists.
	/// </summary>
	void callThisMethodWhenAdOpened()
   {
   }

}
