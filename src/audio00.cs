/*
 * Holds the scene's music and effect AudioSources and, every frame, copies two global volume
 * settings onto them: MusicVolume onto the three background tracks and EffectVolume onto every
 * other source. Any change to the static settings reaches all these sources on the next Update,
 * including sources already playing.
 */
using UnityEngine;

public class audio00 : MonoBehaviour
{
	/// <summary>
	/// These three background tracks are the only sources that follow MusicVolume.
	/// </summary>
	public AudioSource beijing;
    public AudioSource beijing02;
    public AudioSource beijing03;
	/// <summary>
	/// This field and every AudioSource below it follow EffectVolume.
	/// </summary>
	public AudioSource dianji;
	public AudioSource GemSound;
	public AudioSource shizisha;
	public AudioSource PoisonSound;
	public AudioSource WaterSound;
	public AudioSource fangzhi;
    public AudioSource ArmorExpandSound;
    public AudioSource ArmorDropSound;
    public AudioSource RetreatSound;
	public AudioSource WoodBlockSound;
    public AudioSource WoodBlockRetreatSound;

	public AudioSource StoneBlockRetreatSound;

	public AudioSource eefangzhi;
	public AudioSource eefangxiang;
	public AudioSource eepen;
	public AudioSource EnemyFireSpraySound;
	public AudioSource eesiwang;
	
	public AudioSource zuanshi;
	public AudioSource shengji;
	public AudioSource jinbi;

    public AudioSource mqchusheng;
    public AudioSource MqReturnSound;
    public AudioSource MqDeathSound;

    public AudioSource yschusheng01;
    public AudioSource yschusheng02;
    public AudioSource YsDeathSound;

    public AudioSource zzchusheng;
    public AudioSource ZzDeathSound;

    public AudioSource xzchusheng;
    public AudioSource XzDeathSound;

    public AudioSource ccchusheng;
    public AudioSource ccsiwang;

    public AudioSource ExplosionSound;
    public AudioSource laoshu;
    public AudioSource CrowSound;
    public AudioSource cwsiwang;

    public AudioSource click;
    public AudioSource NoSound;

    public AudioSource guoguan;
    public AudioSource LevelClearAltSound;
    public AudioSource start;

    public AudioSource paizhao;

    /// <summary>
    /// These settings are static, so any script can read or set them without a reference to this
    /// component, and both start at full volume. Because they are ints cast to float, the only
    /// in-range volumes they can give are 0 (silent) and 1 (full).
    /// </summary>
    public static int MusicVolume = 1;
    /// <summary>
    /// aniClick01 and aniClick04 also read this value, applying it to their own click fields.
    /// </summary>
    public static int EffectVolume = 1;
	void Start ()
	{
        
	}

	// Update is called once per frame
	void Update ()
	{
        // Every field must be assigned in the Inspector. An empty slot throws here, and the
        // assignments after it are skipped for that frame.
        this.beijing.volume = (float)audio00.MusicVolume;
        beijing02.volume = (float)audio00.MusicVolume;
        beijing03.volume = (float)audio00.MusicVolume;
        // Effect volumes are rewritten every frame, not once in Start, so a settings change also
        // reaches sounds that are already playing.
        dianji.volume = (float)audio00.EffectVolume;
        this.GemSound.volume = (float)audio00.EffectVolume;
        shizisha.volume = (float)audio00.EffectVolume;
        PoisonSound.volume = (float)audio00.EffectVolume;
        WoodBlockSound.volume = (float)audio00.EffectVolume;
        WaterSound.volume = (float)audio00.EffectVolume;
        ArmorExpandSound.volume = (float)audio00.EffectVolume;
        ArmorDropSound.volume = (float)audio00.EffectVolume;
        RetreatSound.volume = (float)audio00.EffectVolume;
        WoodBlockRetreatSound.volume = (float)audio00.EffectVolume;

        eefangzhi.volume = (float)audio00.EffectVolume;
        eefangxiang.volume = (float)audio00.EffectVolume;
        eepen.volume = (float)audio00.EffectVolume;
        EnemyFireSpraySound.volume = (float)audio00.EffectVolume;
        eesiwang.volume = (float)audio00.EffectVolume;
        zuanshi.volume = (float)audio00.EffectVolume;
        shengji.volume = (float)audio00.EffectVolume;
        this.jinbi.volume = (float)audio00.EffectVolume;
        mqchusheng.volume = (float)audio00.EffectVolume;
        MqReturnSound.volume = (float)audio00.EffectVolume;
        MqDeathSound.volume = (float)audio00.EffectVolume;

        yschusheng01.volume = (float)audio00.EffectVolume;
        yschusheng02.volume = (float)audio00.EffectVolume;
        YsDeathSound.volume = (float)audio00.EffectVolume;

        zzchusheng.volume = (float)audio00.EffectVolume;
        ZzDeathSound.volume = (float)audio00.EffectVolume;

        xzchusheng.volume = (float)audio00.EffectVolume;
        XzDeathSound.volume = (float)audio00.EffectVolume;

        ccchusheng.volume = (float)audio00.EffectVolume;
        ccsiwang.volume = (float)audio00.EffectVolume;

        ExplosionSound.volume = (float)audio00.EffectVolume;
        laoshu.volume = (float)audio00.EffectVolume;
        CrowSound.volume = (float)audio00.EffectVolume;
        cwsiwang.volume = (float)audio00.EffectVolume;
        click.volume = (float)audio00.EffectVolume;

        // These last sources follow EffectVolume as well; keeping the assignment order does not
        // matter, but each field needs exactly one line here or it stays at its Inspector volume.
        StoneBlockRetreatSound.volume = (float)audio00.EffectVolume;
        this.NoSound.volume = (float)audio00.EffectVolume;
        guoguan.volume = (float)audio00.EffectVolume;
        LevelClearAltSound.volume = (float)audio00.EffectVolume;
        start.volume = (float)audio00.EffectVolume;
        paizhao.volume = (float)audio00.EffectVolume;
        fangzhi.volume = (float)audio00.EffectVolume;
	}
}
