/*
 * Tracks a run's kill count against a ladder of title stages, grants coin and gem rewards, saves
 * progress to PlayerPrefs and draws matching full-screen popups with Unity's immediate-mode GUI.
 * Start clears the per-run counters and restores saved values. Each frame, Update compares
 * killamount with the quotas already passed, advances TitleLevel and LEVEL, and writes each change
 * to PlayerPrefs at once. OnGUI reads TitleLevel and the private chenghao flag that Update raises,
 * and shows a level-up panel that holds Time.timeScale at 0 until closed. For four titles, closing
 * that panel raises a second flag that shows an enemy tip with a pulsing icon. State is shared
 * through public static fields, so other scripts see the same values, and counters keep their
 * values across scene loads until Start clears them.
 */
using UnityEngine;

/// <summary>
/// With more than one instance, each would run the stage checks and draw its own popups, although
/// all of them share the static fields.
/// </summary>
public class GameProgress : MonoBehaviour
{
	/// <summary>
	/// Coin balance, saved under the key "goldcoin"; Start sets it to 800 when custom.t1 is 1.
	/// </summary>
	public static int goldcoin;
	/// <summary>
	/// Gem balance, saved under the key "zs"; only the first two level-ups add to it, 5 each.
	/// </summary>
	public static int Gems;
	/// <summary>
	/// Best kill count, loaded from "heightKA" in Start. Update writes killamount to that key when
	/// it is larger, but never assigns this field, so every comparison uses the value loaded at
	/// Start.
	/// </summary>
	public static int heightKA;
	/// <summary>
	/// Current title stage: 1 and 2, then codes 31–94 whose tens digit equals LEVEL and whose units
	/// digit is the sub-stage, then 101 and 102. It is saved under "chenghao", and OnGUI picks each
	/// popup by one of these codes.
	/// </summary>
	public static int TitleLevel = 1;
	/// <summary>
	/// Level saved under "level"; the stage changes in Update set it up to 11, then the last rule
	/// raises it by one for each further 1000 kills.
	/// </summary>
	public static int LEVEL = 1;
	/// <summary>
	/// Kills in the current run; Start zeroes it and this class only reads it after that, and every
	/// stage test is based on it.
	/// </summary>
	public static int killamount;
	/// <summary>
	/// Assigned to GUI.skin in OnGUI; it must provide the "next2" and "ok" styles that two of the
	/// buttons look up by name.
	/// </summary>
	public GUISkin customSkin;
	/// <summary>
	/// size, posX and posY are overwritten by OnGUI on every call while an enemy tip is shown, so
	/// any inspector values are replaced; they place the pulsing icon.
	/// </summary>
	public float size;
	public float posX;
	public float posY;
	/// <summary>
	/// Advanced every 0.2 seconds while a tip is shown; its parity picks one of two icon sizes.
	/// </summary>
	private float xx;
	/// <summary>
	/// Time.time at which xx next advances; shared by all four tips.
	/// </summary>
	private float next;

	/// <summary>
	/// Base kill count for levels above 11: set to 4900 when title 102 is reached, then raised by
	/// 1000 with each later level.
	/// </summary>
	public static int TotalKills;
	/// <summary>
	/// Each killNN holds the quota of a passed stage (50, 100, then 150 each, 1000 for kill101) and
	/// stays 0 until that stage is passed. The passed ones add up to the killamount at which the
	/// current stage began, so each test in Update subtracts them to get kills made within the
	/// stage.
	/// </summary>
	public static int kill1;
	public static int kill2;
	public static int kill31;
	public static int kill32;
	public static int kill33;	
	public static int kill41;
	public static int kill42;
	public static int kill43;
	public static int kill51;
	public static int kill52;
	public static int kill53;
	public static int kill61;
	public static int kill62;
	public static int kill63;
	public static int kill64;
	public static int kill71;
	public static int kill72;
	public static int kill73;
	public static int kill74;
	public static int kill81;
	public static int kill82;
	public static int kill83;
	public static int kill84;
	public static int kill91;
	public static int kill92;
	public static int kill93;
	public static int kill94;
	public static int kill101;


	/// <summary>
	/// Set by every stage change in Update that also sets LEVEL, except the repeat rule for levels
	/// above 11, and cleared by a popup's close button. OnGUI draws a popup only while it is true
	/// and TitleLevel has one.
	/// </summary>
	private bool chenghao;
	/// <summary>
	/// ysts, zzts, xzts and ccts each show one enemy tip. Closing the popups for titles 61, 71, 81
	/// and 91 raises them in that order, and the tip's ok button clears each one.
	/// </summary>
	private bool ysts;
	private bool zzts;
	private bool xzts;
	private bool ccts;

	/// <summary>
	/// chenghao1 is the level-up panel and TitleBanner02–11 are the banners for levels 2–11. Each
	/// CoinPack texture is paired with the coin amount that Update grants for that level.
	/// </summary>
	public Texture chenghao1;
	public Texture CoinBadge;
	public Texture CoinPack50;
	public Texture CoinPack80;
	public Texture CoinPack100;
	public Texture CoinPack200;
	public Texture GemIcon;
	public Texture TitleBanner02;
	public Texture TitleBanner03;
	public Texture TitleBanner04;
	public Texture TitleBanner05;
	public Texture TitleBanner06;
	public Texture TitleBanner07;
	public Texture TitleBanner08;
	public Texture TitleBanner09;
	public Texture TitleBanner10;
	public Texture TitleBanner11;
	/// <summary>
	/// heiban is drawn over the whole screen before every popup and tip, and tsban covers the top
	/// Screen.height / 1.12, about 89%, behind each tip.
	/// </summary>
	public Texture heiban;
	public Texture close;
	public Texture next2;
	public Texture NewEnemyFrame;
	public Texture tsban;
	public Texture ClampTrapIcon;
	public Texture skpo;
	public Texture MoleIcon;
	public Texture FirecrackerIcon;
	public Texture UpgradedFlameGooseIcon;
	public Texture uizz;
	public Texture zhuwang;
	public Texture PoisonGasIcon;
	public Texture ScorpionIcon;
	public Texture eepo;
	public Texture jiasu;
	public Texture HealBoostIcon;
	public Texture uicc;
	public Texture HedgehogIcon;


	void Start ()
	{
		// Kill counters are static and outlive a run, so TotalKills is cleared with them and the
		// level-11+ rule counts kills from the start of this run, as killamount does.
		killamount = 0;
		TotalKills = 0;
		kill1 = 0;
		kill2 = 0;
		kill31 = 0;
		kill32 = 0;
		kill33 = 0;
		kill41 = 0;
		kill42 = 0;
		kill43 = 0;
		kill51 = 0;
		kill52 = 0;
		kill53 = 0;
		kill61 = 0;
		kill62 = 0;
		kill63 = 0;
		kill64 = 0;
		kill71 = 0;
		kill72 = 0;
		kill73 = 0;
		kill74 = 0;
		kill81 = 0;
		kill82 = 0;
		kill83 = 0;
		kill84 = 0;
		kill91 = 0;
		kill92 = 0;
		kill93 = 0;
		kill94 = 0;
		kill101 = 0;
		// When custom.t1 is 1, the balances start at 800 coins and 10 gems. Update's first rule
		// saves them and switches custom.t1 to 2 on the first kill.
		if (custom.t1 == 1) {
			goldcoin = 800;
			Gems = 10;
		}
		// Title, level and best count are restored whenever their keys exist, whatever custom.t1
		// is. A missing key leaves the static value as it was; TitleLevel and LEVEL start at 1.
		if (PlayerPrefs.HasKey("chenghao")) {
			TitleLevel = PlayerPrefs.GetInt("chenghao");
		}
		if (PlayerPrefs.HasKey("level")) {
			LEVEL = PlayerPrefs.GetInt("level");
		}
		if (PlayerPrefs.HasKey("heightKA")) {
			heightKA = PlayerPrefs.GetInt("heightKA");
		}
		// Balances are read from storage only when custom.t1 is 2; for any value other than 1 or
		// 2, goldcoin and Gems keep whatever the static fields held.
		if (custom.t1 == 2) {
			if (PlayerPrefs.HasKey("goldcoin")) {
				goldcoin = PlayerPrefs.GetInt("goldcoin");
			}
			if (PlayerPrefs.HasKey("heightKA")) {
				heightKA = PlayerPrefs.GetInt("heightKA");
			}
			if (PlayerPrefs.HasKey("zs")) {
				Gems = PlayerPrefs.GetInt("zs");
			}
		}

	}

	/// <summary>
	/// Runs every frame. The stage tests are separate ifs, not else-ifs, in ascending order, so
	/// each sees the TitleLevel and kill fields written by the one before. A jump of killamount
	/// past several quotas therefore advances several stages in one frame, and OnGUI then draws a
	/// popup only if the final TitleLevel has one.
	/// </summary>
	void Update ()
	{
		// On the first kill of a run that began with custom.t1 at 1, this switches custom.t1 to 2
		// and saves balances, title and level, so the next Start restores them from storage.
		if (killamount > 0 && custom.t1 == 1) {
			custom.t1 = 2;
			// PlayerPrefs.SetInt only stages values; Unity writes them to disk on PlayerPrefs.Save
			// or on a normal quit.
			PlayerPrefs.SetInt ("t1", custom.t1);
			PlayerPrefs.SetInt("goldcoin", goldcoin);
			PlayerPrefs.SetInt ("zs", Gems);
			PlayerPrefs.SetInt ("chenghao", TitleLevel);
			PlayerPrefs.SetInt ("level", LEVEL);
			if (killamount > heightKA) {
				PlayerPrefs.SetInt ("heightKA", killamount);
			}
		}


		// Level 2 comes at 50 kills (killamount > 49). Setting kill1 to 50 marks that quota as
		// used, so the next test counts from 50. The reward is 50 coins and 5 gems.
		if (TitleLevel == 1 && killamount > 49) {
			TitleLevel = 2;
				LEVEL = 2;
			kill1 = 50;
			chenghao = true;
			goldcoin += 50;
			Gems += 5;
			PlayerPrefs.SetInt("goldcoin", goldcoin);
			PlayerPrefs.SetInt ("zs", Gems);
			PlayerPrefs.SetInt ("chenghao", TitleLevel);
			PlayerPrefs.SetInt ("level", LEVEL);
			if(killamount > heightKA){
				PlayerPrefs.SetInt("heightKA",killamount);
			}

		}


			// Level 3 needs 100 more kills: killamount - 50 > 99, so on a run that starts from
			// title 1 it comes at 150 kills.
			if (TitleLevel == 2 && killamount - kill1 > 99) {
				TitleLevel = 31;
				LEVEL = 3;
				kill2 = 100;
				chenghao = true;
				goldcoin += 50;
				Gems += 5;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			// From here each sub-stage needs 150 kills beyond the used quotas: title 32 at 300, 33
			// at 450, and 41 (level 4) at 600. Sub-stage steps grant nothing but still save.
			if (TitleLevel == 31 && killamount - kill1 - kill2 > 149) {
				TitleLevel = 32;
				kill31 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			if (TitleLevel == 32 && killamount - kill1 - kill2 - kill31 > 149) {
				TitleLevel = 33;
				kill32 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 4 grants 80 coins and no gems, and raises chenghao for a popup.
			if (TitleLevel == 33 && killamount - kill1 - kill2 - kill31 - kill32 > 149) {
				TitleLevel = 41;
				LEVEL = 4;
				kill33 = 150;
				chenghao = true;
				goldcoin += 80;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			// Start zeroes the kill fields of earlier stages, so a stage loaded from storage
			// counts from 0. With TitleLevel loaded as 41, 150 kills in this run reach 42.
			if (TitleLevel == 41 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 > 149) {
				TitleLevel = 42;
				kill41 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 42 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 > 149) {
				TitleLevel = 43;
				kill42 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 5 comes at 1050 kills on a run from title 1 (600 + 3 × 150), with 100 coins.
			if (TitleLevel == 43 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 > 149) {
				TitleLevel = 51;
				LEVEL = 5;
				kill43 = 150;
				chenghao = true;
				goldcoin += 100;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			if (TitleLevel == 51 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 > 149) {
				TitleLevel = 52;
				kill51 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 52 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 > 149) {
				TitleLevel = 53;
				kill52 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 6 comes at 1500 kills; its popup leads into the first enemy tip.
			if (TitleLevel == 53 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 > 149) {
				TitleLevel = 61;
				LEVEL = 6;
				kill53 = 150;
				chenghao = true;
				goldcoin += 100;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			// Levels 6 to 9 have four sub-stages (x1–x4) instead of three, so each takes 600
			// kills: level 7 at 2100, 8 at 2700 and 9 at 3300.
			if (TitleLevel == 61 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 > 149) {
				TitleLevel = 62;
				kill61 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 62 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 > 149) {
				TitleLevel = 63;
				kill62 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 63 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 > 149) {
				TitleLevel = 64;
				kill63 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 7, with 100 coins; its popup leads into the second enemy tip.
			if (TitleLevel == 64 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 > 149) {
				TitleLevel = 71;
				LEVEL = 7;
				kill64 = 150;
				chenghao = true;
				goldcoin += 100;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			if (TitleLevel == 71 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 > 149) {
				TitleLevel = 72;
				kill71 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 72 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 > 149) {
				TitleLevel = 73;
				kill72 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 73 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 > 149) {
				TitleLevel = 74;
				kill73 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 8 at 2700 kills, with 100 coins and a popup followed by a tip.
			if (TitleLevel == 74 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 > 149) {
				TitleLevel = 81;
				LEVEL = 8;
				kill74 = 150;
				chenghao = true;
				goldcoin += 100;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			if (TitleLevel == 81 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 > 149) {
				TitleLevel = 82;
				kill81 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 82 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 > 149) {
				TitleLevel = 83;
				kill82 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 83 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 > 149) {
				TitleLevel = 84;
				kill83 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 9 at 3300 kills, with 100 coins and the last of the four tips.
			if (TitleLevel == 84 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 - kill83 > 149) {
				TitleLevel = 91;
				LEVEL = 9;
				kill84 = 150;
				chenghao = true;
				goldcoin += 100;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}
			}
			if (TitleLevel == 91 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 - kill83 - kill84 > 149) {
				TitleLevel = 92;
				kill91 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			

			}
			if (TitleLevel == 92 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 - kill83 - kill84 - kill91 > 149) {
				TitleLevel = 93;
				kill92 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			if (TitleLevel == 93 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 - kill83 - kill84 - kill91 - kill92 > 149) {
				TitleLevel = 94;
				kill93 = 150;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Level 10 comes at 3900 kills (50 + 100 + 25 × 150), with 200 coins.
			if (TitleLevel == 94 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 - kill83 - kill84 - kill91 - kill92 - kill93 > 149) {
				TitleLevel = 101;
				LEVEL = 10;
				chenghao = true;
				kill94 = 150;
				goldcoin += 200;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Title 102 and level 11 need 1000 kills past 3900, so 4900 on a run from title 1.
			// TotalKills becomes the sum of every quota, 4900, as the base for the rule below.
			if (TitleLevel == 101 && killamount - kill1 - kill2 - kill31 - kill32 - kill33 - kill41 - kill42 - kill43 - kill51 - kill52 - kill53 - kill61 - kill62 - kill63 - kill64 - kill71 - kill72 - kill73 - kill74 - kill81 - kill82 - kill83 - kill84 - kill91 - kill92 - kill93 - kill94 > 999) {
				TitleLevel = 102;
				chenghao = true;
				LEVEL = 11;
				kill101 = 1000;
				TotalKills = kill1 + kill2 + kill31 + kill32 + kill33 + kill41 + kill42 + kill43 + kill51 + kill52 + kill53
				+ kill61 + kill62 + kill63 + kill64 + kill71 + kill72 + kill73 + kill74 + kill81 + kill82 + kill83 + kill84 + kill91 + kill92 + kill93 + kill94 + kill101;
				goldcoin += 200;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}
			// Above level 10, each further 1000 kills adds one level, at most one per frame. The
			// test is strict: with TotalKills at 4900, level 12 comes at 5901 kills and TotalKills
			// becomes 5900. With LEVEL loaded above 10, TotalKills is 0 after Start, so the first
			// raise comes at 1001 kills.
			if (LEVEL > 10 && killamount > TotalKills + 1000) {
				LEVEL ++;
				TotalKills += 1000;
				PlayerPrefs.SetInt("goldcoin", goldcoin);
				PlayerPrefs.SetInt ("zs", Gems);
				PlayerPrefs.SetInt ("chenghao", TitleLevel);
				PlayerPrefs.SetInt ("level", LEVEL);
				if(killamount > heightKA){
					PlayerPrefs.SetInt("heightKA",killamount);
				}			
			}

		// Writes custom.t2 = 1 to storage on every frame while TitleLevel is 101; the writes stop
		// once title 102 is reached.
		if (TitleLevel == 101) {
			custom.t2 = 1;
			PlayerPrefs.SetInt ("t2", custom.t2);
		}

	}

	/// <summary>
	/// The styles are created once with the component and reconfigured at the top of each OnGUI
	/// call, so font sizes follow the current screen size.
	/// </summary>
	GUIStyle style0 = new GUIStyle();
	GUIStyle style = new GUIStyle();
	GUIStyle style2 = new GUIStyle();
	GUIStyle style3 = new GUIStyle();

	/// <summary>
	/// Unity may call this several times per frame, once per GUI event. Each branch draws from the
	/// current state, and a button returns true only on its click event, so each flag change
	/// happens once.
	/// </summary>
	void OnGUI ()
	{
		style.fontSize = 30;
		style.normal.textColor = new Color(1,1,1, 1);
		style.fontStyle = FontStyle.Italic;

		// Font sizes scale with the screen: style0 is Screen.height / 25 (43 on a 1080-high
		// screen), style2 is height / 32, and style3 is Screen.width / 25.
		style0.fontSize = Screen.height / 25;
		style0.normal.textColor = new Color(0.8f, 1f, 1f, 0.9f);
		style0.fontStyle = FontStyle.Italic;

		style2.fontSize = Screen.height / 32;
		style2.normal.textColor = new Color(2,0,0, 1);
		style2.fontStyle = FontStyle.Bold;

		style3.fontSize = Screen.width / 25;
		style3.normal.textColor = new Color(1,0.9f,0.1f, 0.9f);
		style3.fontStyle = FontStyle.Italic;

		// Set before the branches so that GUI.skin.GetStyle("next2") and GetStyle("ok") find their
		// styles.
		GUI.skin = customSkin;

		// While chenghao is true and TitleLevel is 2, every call holds Time.timeScale at 0 and
		// Help009.window at 1. The close button clears chenghao, restores time scale 1 and sets
		// Help009.window back to 0.
		if (TitleLevel == 2 && chenghao) {
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);			
			// The panel is centred horizontally: x = w/2 - w/2.1 ≈ 0.024w and width w/1.05 ≈
			// 0.952w, leaving about 0.024w on each side.
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner02);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack50);
			GUI.DrawTexture (new Rect (Screen.width / 1.9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), GemIcon);

			// The level number is drawn as text over the banner with style2.
			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "2", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				Help009.window = 0;
			}
		}
		// Title 31 starts level 3, so its popup shows "3"; titles 32 and 33 have no popup.
		if (TitleLevel == 31 && chenghao) {
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner03);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack50);
			GUI.DrawTexture (new Rect (Screen.width / 1.9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), GemIcon);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "3", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				Help009.window = 0;
			}
		}
		// From level 4 on, the popup shows only a coin pack, in line with rewards that add no
		// gems.
		if (TitleLevel == 41 && chenghao) {
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner04);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack80);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "4", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				Help009.window = 0;
			}
		}
		if (TitleLevel == 51 && chenghao) {
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner05);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack100);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "5", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				Help009.window = 0;
			}
		}
		// Titles 61 to 91 also set stop1.st and PauseState.st to 1. These stay at 1 after the
		// close button until the enemy tip's ok button sets them back to 0.
		if (TitleLevel == 61 && chenghao) {
			stop1.st = 1;
			PauseState.st = 1;
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner06);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack100);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "6", style2);

			// Closing this popup restores time scale 1 but leaves Help009.window at 1 and starts
			// the tip through ysts. Unlike the other popups, this button takes its look from the
			// skin's "next2" style.
			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), "",GUI.skin.GetStyle("next2"))) {
				chenghao = false;
				Time.timeScale = 1.0f;
				ysts = true;
			}
		}
		// Drawn while ysts is true; time is running again because the close button set timeScale
		// to 1.
		if (ysts) {
			// Time.time follows timeScale, so xx advances only while the game runs; it steps every
			// 0.2 seconds.
			if (Time.time > next)
			{
				next = Time.time + 0.2f;
				xx++;
			}
			// Even xx draws the icon at Screen.width / 9 (120 on a 1080-wide screen) at x = w/5
			// (216). Odd xx draws it at w/9.5 (about 113.7) at w/4.9 (about 220.4), so the icon
			// pulses in place.
			if (xx % 2 == 0) {
				size = Screen.width / 9f;
				posX = Screen.width / 5f;
				posY = Screen.height / 2.36f;
			}
			if (xx % 2 > 0) {
				size = Screen.width / 9.5f;
				posX = Screen.width / 4.9f;
				posY = Screen.height / 2.35f;
			}
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);
						
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height/1.12f), tsban);

			// The texts are fixed Chinese strings; the runs of spaces inside them leave gaps where
			// icons are drawn on the same row.
			GUI.Label (new Rect (Screen.width/3f, Screen.height/5.5f, 2000, 50), "发现新敌人！", style0);

			GUI.DrawTexture(new Rect(Screen.width/9f, Screen.height/4f, Screen.width/5, Screen.height/6.2f), NewEnemyFrame);
			GUI.DrawTexture(new Rect(Screen.width/8.4f, Screen.height/3.5f, Screen.width/6.2f, Screen.height/10.5f), MoleIcon);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/3f, 2000, 50), "鼹鼠", style3);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/2.7f, 2000, 50), "能破坏夹子       和石块       。", style3);
			GUI.DrawTexture(new Rect(Screen.width/1.9f, Screen.height/2.75f, Screen.width/13, Screen.width/13),ClampTrapIcon);
			GUI.DrawTexture(new Rect(Screen.width/1.34f, Screen.height/2.75f, Screen.width/13, Screen.width/13),skpo);
			GUI.Label (new Rect (Screen.width/6.3f, Screen.height/2.2f, 2000, 50), "用　　　 爆竹对付它最有效。", style3);
			GUI.DrawTexture(new Rect(posX, posY, size, size), FirecrackerIcon);
			
			// The ok button is centred (x = w/2 - w/7.6, width w/3.8); it ends the tip and sets
			// stop1.st, PauseState.st and Help009.window back to 0.
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/7.6f,Screen.height/1.285f, Screen.width/3.8f,Screen.height/12f), "",GUI.skin.GetStyle("ok"))){
				ysts = false;
				stop1.st = 0;
				PauseState.st = 0;
				Help009.window = 0;
			}
		}


		// Same flow as title 61, but closing raises zzts and the button draws the close texture.
		if (TitleLevel == 71 && chenghao) {
			stop1.st = 1;
			PauseState.st = 1;
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner07);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack100);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "7", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				zzts = true;
			}
		}
		// Same pulse and layout as the first tip, with a different enemy, an extra icon in the
		// second text row and UpgradedFlameGooseIcon as the pulsing icon.
		if (zzts) {
			if (Time.time > next)
			{
				next = Time.time + 0.2f;
				xx++;
			}
			if (xx % 2 == 0) {
				size = Screen.width / 9f;
				posX = Screen.width / 5f;
				posY = Screen.height / 2.36f;
			}
			if (xx % 2 > 0) {
				size = Screen.width / 9.5f;
				posX = Screen.width / 4.9f;
				posY = Screen.height / 2.35f;
			}

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height/1.12f), tsban);
			
			GUI.Label (new Rect (Screen.width/3f, Screen.height/5.5f, 2000, 50), "发现新敌人！", style0);

			GUI.DrawTexture(new Rect(Screen.width/9f, Screen.height/4f, Screen.width/5, Screen.height/6.2f), NewEnemyFrame);
			GUI.DrawTexture(new Rect(Screen.width/8f, Screen.height/3.5f, Screen.width/6.2f, Screen.height/10.5f), uizz);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/3f, 2000, 50), "蜘蛛　能吐出蛛网,困住喷火鹅", style3);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/2.68f, 2000, 50), "和夹子一段时间不能动弹    　 。", style3);
			GUI.DrawTexture(new Rect(Screen.width/1.3f, Screen.height/2.75f, Screen.width/13, Screen.width/13),zhuwang);
			GUI.Label (new Rect (Screen.width/6.7f, Screen.height/2.2f, 2000, 50), "用　　　 升级的喷火鹅对付它最有效。", style3);
			GUI.DrawTexture(new Rect(posX, posY, size, size), UpgradedFlameGooseIcon);
			
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/7.6f,Screen.height/1.285f, Screen.width/3.8f,Screen.height/12f), "",GUI.skin.GetStyle("ok"))){
				zzts = false;
				stop1.st = 0;
				PauseState.st = 0;
				Help009.window = 0;
			}
		}
		// Same flow again; closing raises xzts for the third tip.
		if (TitleLevel == 81 && chenghao) {
			stop1.st = 1;
			PauseState.st = 1;
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner08);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack100);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "8", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				xzts = true;
			}
		}
		// Shares xx and next with the other tips, so the pulse continues from whatever phase the
		// last tip left.
		if (xzts) {
			if (Time.time > next)
			{
				next = Time.time + 0.2f;
				xx++;
			}
			if (xx % 2 == 0) {
				size = Screen.width / 9f;
				posX = Screen.width / 5f;
				posY = Screen.height / 2.36f;
			}
			if (xx % 2 > 0) {
				size = Screen.width / 9.5f;
				posX = Screen.width / 4.9f;
				posY = Screen.height / 2.35f;
			}

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height/1.12f), tsban);
			
			GUI.Label (new Rect (Screen.width/3f, Screen.height/5.5f, 2000, 50), "发现新敌人！", style0);
			
			GUI.DrawTexture(new Rect(Screen.width/9f, Screen.height/4f, Screen.width/5, Screen.height/6.2f), NewEnemyFrame);
			GUI.DrawTexture(new Rect(Screen.width/8f, Screen.height/3.5f, Screen.width/6.2f, Screen.height/10.5f), ScorpionIcon);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/3f, 2000, 50), "蝎子　能给自己加速　　　，", style3);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/2.68f, 2000, 50), "能破坏夹子       和喷火鹅        。", style3);
			GUI.DrawTexture(new Rect(Screen.width/1.9f, Screen.height/2.75f, Screen.width/13, Screen.width/13),ClampTrapIcon);
			GUI.DrawTexture(new Rect(Screen.width/1.27f, Screen.height/2.75f, Screen.width/13, Screen.width/13),eepo);
			// jiasu sits slightly above the text rows, in the gap left in the first label.
			GUI.DrawTexture(new Rect(Screen.width/1.42f, Screen.height/3.1f, Screen.width/13, Screen.width/13),jiasu);
			GUI.Label (new Rect (Screen.width/6.7f, Screen.height/2.2f, 2000, 50), "用　　　 毒气对付它最有效。", style3);
			GUI.DrawTexture(new Rect(posX, posY, size, size), PoisonGasIcon);
			
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/7.6f,Screen.height/1.285f, Screen.width/3.8f,Screen.height/12f), "",GUI.skin.GetStyle("ok"))){
				xzts = false;
				stop1.st = 0;
				PauseState.st = 0;
				Help009.window = 0;
			}
		}


		// Same flow; closing raises ccts for the fourth and last tip.
		if (TitleLevel == 91 && chenghao) {
			stop1.st = 1;
			PauseState.st = 1;
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), heiban);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);

			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner09);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack100);

			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "9", style2);

			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				ccts = true;
			}
		}
		// Same layout as the third tip; HealBoostIcon fills the gap in the first label and
		// HedgehogIcon pulses.
		if (ccts) {
			if (Time.time > next)
			{
				next = Time.time + 0.2f;
				xx++;
			}
			if (xx % 2 == 0) {
				size = Screen.width / 9f;
				posX = Screen.width / 5f;
				posY = Screen.height / 2.36f;
			}
			if (xx % 2 > 0) {
				size = Screen.width / 9.5f;
				posX = Screen.width / 4.9f;
				posY = Screen.height / 2.35f;
			}

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height/1.12f), tsban);
			
			GUI.Label (new Rect (Screen.width/3f, Screen.height/5.5f, 2000, 50), "发现新敌人！", style0);
			
			GUI.DrawTexture(new Rect(Screen.width/9f, Screen.height/4f, Screen.width/5, Screen.height/6.2f), NewEnemyFrame);
			GUI.DrawTexture(new Rect(Screen.width/8f, Screen.height/3.5f, Screen.width/6.2f, Screen.height/10.5f), uicc);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/3f, 2000, 50), "癞蛤蟆　能给自己加血　　　，", style3);
			GUI.Label (new Rect (Screen.width/3.1f, Screen.height/2.68f, 2000, 50), "能破坏夹子       和喷火鹅        。", style3);
			GUI.DrawTexture(new Rect(Screen.width/1.9f, Screen.height/2.75f, Screen.width/13, Screen.width/13),ClampTrapIcon);
			GUI.DrawTexture(new Rect(Screen.width/1.27f, Screen.height/2.75f, Screen.width/13, Screen.width/13),eepo);
			GUI.DrawTexture(new Rect(Screen.width/1.37f, Screen.height/3.1f, Screen.width/13, Screen.width/13),HealBoostIcon);
			GUI.Label (new Rect (Screen.width/6.7f, Screen.height/2.2f, 2000, 50), "用　　　 刺猬对付它最有效。", style3);
			GUI.DrawTexture(new Rect(posX, posY, size, size), HedgehogIcon);
			
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/7.6f,Screen.height/1.285f, Screen.width/3.8f,Screen.height/12f), "",GUI.skin.GetStyle("ok"))){
				ccts = false;
				stop1.st = 0;
				PauseState.st = 0;
				Help009.window = 0;
			}
		}

		// Level 10 popup. No tip follows, so close returns Help009.window to 0 directly and
		// stop1.st and PauseState.st are left untouched.
		if (TitleLevel == 101 && chenghao) {
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);
			
			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner10);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack200);
			
			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "10", style2);
			
			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				Help009.window = 0;
			}
		}

		// Title 102 popup, labelled "11". The repeat rule for later levels never sets chenghao, so
		// no popup is drawn for them.
		if (TitleLevel == 102 && chenghao) {
			Time.timeScale = 0.0f;
			Help009.window = 1;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heiban);			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 5.1f, Screen.width / 1.05f, Screen.height / 1.7f), chenghao1);
			
			GUI.DrawTexture (new Rect (Screen.width / 3.2f, Screen.height / 1.96f, Screen.width / 2.7f, Screen.width / 9f), TitleBanner11);
			GUI.DrawTexture (new Rect (Screen.width / 9f, Screen.height / 1.68f, Screen.width / 2.8f, Screen.height / 15f), CoinPack200);
			
			GUI.Label (new Rect (Screen.width / 2.6f, Screen.height / 2.34f, Screen.width / 21f, Screen.width / 21f), "11", style2);
			
			if (GUI.Button (new Rect (Screen.width / 1.32f, Screen.height / 1.5f, Screen.width / 6.5f, Screen.width / 6.5f), close)) {
				chenghao = false;
				Time.timeScale = 1.0f;
				Help009.window = 0;
			}
		}
	}	
}
