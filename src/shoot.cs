/*
 * Runs an idle shooting game from one MonoBehaviour. Update adds income once a second and fires
 * bullets, OnGUI draws whichever screen showgui selects and applies purchases, and PlayerPrefs
 * keep progress between sessions. Large amounts are held as a float plus an int flag, where flag 1
 * means the float has been divided by 10^30; every addition, purchase and display first brings
 * both sides to the same tier. Purchases change a level, a quantity or an upgrade flag, then call
 * the init_ methods, which rebuild costs, damage, range, shot rate and profits from those counts.
 * Start allocates the arrays and loads the save before it spawns the first monster, so the loaded
 * soul bonus is part of that monster's worth.
 */
using UnityEngine;
using System;

[System.Serializable]

public class shoot : MonoBehaviour {
	
	/// <summary>
	/// Set to true by the user-info callback. APILoaded also requires USER_NAME to differ from its
	/// default "Guest" before any stats call is made.
	/// </summary>
	public bool KONGREGATE_LOADED;
    /// <summary>
    /// USER_ID, USER_NAME and GAME_AUTH_TOKEN are filled from the three fields of the string passed
    /// to OnKongregateAPILoaded.
    /// </summary>
    public int USER_ID;
    public string USER_NAME = "Guest";
    public string GAME_AUTH_TOKEN = string.Empty;
	public float originalWidth = 800;  // define here the original resolution
    public float originalHeight = 600; // you used to create the GUI contents 
    /// <summary>
    /// Ratio of the current screen size to the 800x600 layout, rebuilt on every OnGUI call and fed
    /// into GUI.matrix so all fixed Rect coordinates scale with the window.
    /// </summary>
    private Vector3 scale;
    /// <summary>
    /// buttonSkin is active for almost all drawing. showfront switches to muteskin only while it
    /// draws the mute button, then restores buttonSkin.
    /// </summary>
    public GUISkin buttonSkin;
    public GUISkin insideSkin;
    public GUISkin muteskin;

    /// <summary>
    /// Drawn over an achievement button once the matching quantity threshold has been reached.
    /// </summary>
    public Texture2D tick;
    /// <summary>
    /// icon1 to icon5 mark the five businesses and icon6 marks the all-business rows. The same
    /// textures are reused as upgrade icons in init_upgrade_description.
    /// </summary>
    public Texture2D icon1;
    public Texture2D icon2;
    public Texture2D icon3;
    public Texture2D icon4;
    public Texture2D icon5;
    public Texture2D icon6;
    /// <summary>
    /// Drawn beside the gem count on both gem screens.
    /// </summary>
    public Texture2D gemspic;
    /// <summary>
    /// Texture on the top-left button that showfront uses to toggle music.mute.
    /// </summary>
    public Texture2D mute;

    /// <summary>
    /// Only its mute flag is changed here, by showfront.
    /// </summary>
    public AudioSource music;

    /* Game Control Variables Start */
    public int stopshooting=0;
    /// <summary>
    /// Screen code read by OnGUI: 100 damage, 200 business, 300 upgrades, 400 achievements, 500
    /// soul, 510 and 520 the two reset confirmations, 600 and 700 the gem screens. Start sets it to
    /// 100, and the tab buttons in showfront move between 100 and 500.
    /// </summary>
    public int showgui;

    /// <summary>
    /// Prefab that is cloned at source's position for every manual and automatic shot.
    /// </summary>
    public Transform Bullet;
    /// <summary>
    /// source is rescaled on every monster change, and bullets spawn at its position.
    /// </summary>
    public Transform source;
    /// <summary>
    /// initmonster copies targetx, targety and targetz into this object's local scale, so its size
    /// follows the current monster.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Per-monster size values, set in each initmonster branch before they are applied to target.
    /// </summary>
    public float targetx;
    public float targety;
    public float targetz;

    /// <summary>
    /// Prefabs for monster levels 1 to 22. Levels 11 to 17 reuse the prefabs of levels 1 to 7, and
    /// levels 18 to 22 all use car.
    /// </summary>
    public Transform cat;
    public Transform dog;
    public Transform cow;
    public Transform bear;
    public Transform rabbit;
    public Transform pig;
    public Transform elephant;
    public Transform girl;
    public Transform boy;
    public Transform soldier;
    public Transform car;

    /// <summary>
    /// Prefabs for levels 23 to 30. house1 serves levels 23 to 25, and house2 to house6 serve
    /// levels 26 to 30 in that order.
    /// </summary>
    public Transform house1;
    public Transform house2;
    public Transform house3;
    public Transform house4;
    public Transform house5;
    public Transform house6;

    /// <summary>
    /// The one live monster instance. initmonster destroys it before spawning a replacement, so at
    /// most one exists at a time.
    /// </summary>
    public Transform newanimal;

    /// <summary>
    /// Upward force on each bullet. The U and D buttons move it in steps of 20 between 0 and 300.
    /// </summary>
    public int gunheight;

	/// <summary>
	/// money_nonillion is 1 when money is stored divided by 10^30. Update's tick and every purchase
	/// convert between the tiers so that amounts of different tiers are never added directly.
	/// </summary>
	public float money=0;
	public int money_nonillion=0;
	/// <summary>
	/// Total earned since the last hard reset. It feeds the soul formula in Update and is not
	/// lowered by spending.
	/// </summary>
	public float lifetimeearning=0;
	public int lifetimeearning_nonillion=0;
	/// <summary>
	/// soul is the pending gain shown before a reset; it is recomputed every tick as total soul
	/// from lifetime earnings minus soulgain.
	/// </summary>
	public float soul=0;
	public int soul_nonillion=0;
	/// <summary>
	/// Banked soul from past resets. Each point adds 1% to business profit and monster worth
	/// through the factor 1+soulgain/100.
	/// </summary>
	public float soulgain=0;
    public int soulgain_nonillion=0;
	/// <summary>
	/// Income per second: the sum of the five business profits, rebuilt every tick. It uses the
	/// flagged tier as soon as any one profit is flagged.
	/// </summary>
	public float cps=0;
	public int cps_nonillion=0;
	
	/// <summary>
	/// Subtracted from monster_health on each hit; set to 1.15^level by init_upgrade_damage.
	/// </summary>
	public float damage;
	/// <summary>
	/// Base range from init_upgrade_range. scalerange is this value times 0.9^monster_level, and
	/// scalerange times 100 is the horizontal force on each bullet.
	/// </summary>
	public float range;
    public float scalerange;
	/// <summary>
	/// Automatic shots per second. slime_per_second holds the interval in seconds between shots,
	/// i.e. 1/slime.
	/// </summary>
	public float slime=0;
	public float slime_per_second;
	/// <summary>
	/// milisecond counts seconds since the last automatic shot; second counts seconds since the
	/// last income tick.
	/// </summary>
	public float milisecond=0;
	public float second=0;

	//各種升級參數
	public int upgrade_damage_level;
	/// <summary>
	/// Only these levels are saved. init_upgrade_damage, init_upgrade_range and init_upgrade_slime
	/// derive the stat and its next cost from them.
	/// </summary>
	public int upgrade_range_level;
	public int upgrade_slime_level;

	//下一個升級的花費
    public float upgrade_damage_cost ;
    /// <summary>
    /// Only the damage cost has a tier flag; range and slime costs stay plain floats because their
    /// caps keep them below 10^30.
    /// </summary>
    public float upgrade_range_cost ;
    public float upgrade_slime_cost ;
	//為處理數字過大的問題所使用的新操作單位
    public int upgrade_damage_cost_nonillion=0;

    /// <summary>
    /// Units bought per click on the business screen: 1, 10 or 100. Changing it rescales all five
    /// displayed costs.
    /// </summary>
    public int buymulti;
    /// <summary>
    /// Owned count per business. Profits, achievement multipliers and next costs are all derived
    /// from these counts.
    /// </summary>
    public int business_quantity1=0;
    public int business_quantity2=0;
    public int business_quantity3=0;
    public int business_quantity4=0;
    public int business_quantity5=0;

    /// <summary>
    /// Price of the next buymulti units of each business, rebuilt by init_business_cost and
    /// possibly scaled for 10x or 100x.
    /// </summary>
    public float business_cost1;
    public float business_cost2;
    public float business_cost3;
    public float business_cost4;
    public float business_cost5;

    /// <summary>
    /// Income per second of each business, rebuilt by init_business_profit.
    /// </summary>
    public float business_profit1;
    public float business_profit2;
    public float business_profit3;
    public float business_profit4;
    public float business_profit5;

    /// <summary>
    /// 1 when the matching business_profit value is stored divided by 10^30.
    /// </summary>
    public int business_profit_nonillion1 = 0;
    public int business_profit_nonillion2 = 0;
    public int business_profit_nonillion3 = 0;
    public int business_profit_nonillion4 = 0;
    public int business_profit_nonillion5 = 0;

    /// <summary>
    /// 1 when the matching business_cost value is stored divided by 10^30.
    /// </summary>
    public int business_cost_nonillion1 = 0;
    public int business_cost_nonillion2 = 0;
    public int business_cost_nonillion3 = 0;
    public int business_cost_nonillion4 = 0;
    public int business_cost_nonillion5 = 0;
	
	/* Upgrade list - For Store new Upgrade */
	//0 for not own, 1 for own
	public int[] upgrade;
    /// <summary>
    /// Parallel arrays, sized upgrademaxsize in Start and indexed by upgrade number. upgrade[i]
    /// becomes 1 once bought and is saved under the key "upgrade" plus the index.
    /// </summary>
    public Texture2D[] upgrade_icon;
    public string[] upgrade_name;
    public string[] upgrade_description;
    public float[] upgrade_cost;
    public int[] upgrade_nonillion;
	//size of the upgrade list
	public int upgrademaxsize;
	/// <summary>
	/// Scratch index used by the upgrade screen while it skips owned entries; it is reset at the
	/// start of each pass.
	/// </summary>
	public int counter=0;
	//multi of each line
	public int upgrade_business_multi1=1;
	/// <summary>
	/// Products of bought upgrade effects for each business; init_upgrade_multi_check resets them
	/// to 1 and multiplies them back up.
	/// </summary>
	public int upgrade_business_multi2=1;
	public int upgrade_business_multi3=1;
	public int upgrade_business_multi4=1;
	public int upgrade_business_multi5=1;
	
	/* Achievement List */
    public string achievement_text;
	//mutli of the business by achievement checking
	public int achievement_business_multi1=1;
	/// <summary>
	/// Quantity-threshold multipliers for each business, overwritten by
	/// init_achievement_multi_check so that the highest threshold reached wins.
	/// </summary>
	public int achievement_business_multi2=1;
	public int achievement_business_multi3=1;
	public int achievement_business_multi4=1;
	public int achievement_business_multi5=1;
	/// <summary>
	/// Extra multiplier applied to all five businesses once every one of them has reached a shared
	/// threshold.
	/// </summary>
	public int achievement_business_multiall=1;
	
	/* Scroll Bar*/
	public Vector2 scrollViewVector = Vector2.zero;
	
	
	//monster control
	public int monster_level;
	/// <summary>
	/// Remaining health of the current monster. Hits subtract damage from it, and initmonster
	/// refills it to 8^level.
	/// </summary>
	public float monster_health;
	public int monster_health_nonillion = 0;
	/// <summary>
	/// 5*1.15^level. It is only displayed; bullet force comes from scalerange.
	/// </summary>
	public float monster_distance;
	/// <summary>
	/// Reward added to money and lifetimeearning on a kill, set with its tier flag by initmonster.
	/// </summary>
	public float monster_worth;
	public int monster_worth_nonillion=0;
	/// <summary>
	/// Kills per monster level, indexed by level; 100 slots are allocated and indices 0 to 30 are
	/// saved. A nonzero count for the current level shows the next-level button.
	/// </summary>
	public int[] monster_kill;
    /// <summary>
    /// Display name per level, written by initmonster when that level is spawned.
    /// </summary>
    public string[] monster_name;
	/// <summary>
	/// 1 from a kill until the next Update tick respawns the monster. While it is 1, monster_gethit
	/// ignores further hits.
	/// </summary>
	public int monster_down=0;
	
	//Button
	public int buttonlevel=0;
	
	//Gold Star of the Game
	public int gems=0;
	
	
	/// <summary>
	/// Unix seconds of the last save or load. loadgame takes the difference to the saved value to
	/// credit offline income.
	/// </summary>
	public int curtime=0;
	public int loadtime=0;
	
	/// <summary>
	/// Sets default stats, allocates every array, fills the upgrade catalogue and then loads the
	/// save. The arrays must exist before loadgame writes into upgrade and monster_kill.
	/// </summary>
	public virtual void Start () {
        // With this off, Update is not run while the window is unfocused; OnApplicationFocus saves
        // on losing focus and loadgame credits the gap on return instead.
        Application.runInBackground = false;
        buymulti = 1;

        //Get the basic stat
        monster_level = 1;
        // Opens on the damage screen.
        showgui = 100;
        damage = 1;
        range = 5;
        // Starts at the top of the 0 to 300 range that the U and D buttons allow.
        gunheight = 300;


        //Get Level Stat
        upgrade_damage_level = 1;
		upgrade_range_level = 1;
        upgrade_slime_level = 1;
        // Gives damage, range, slime and their costs their level-1 values; loadgame replaces them
        // from the saved levels.
        init_upgrade_damage(upgrade_damage_level);
		init_upgrade_range(upgrade_range_level);
        init_upgrade_slime(upgrade_slime_level);

		// 26 matches entries 0 to 25 filled by init_upgrade_description. savegame, loadgame and
		// the upgrade screen all loop to this size.
		upgrademaxsize=26;
		upgrade = new int[upgrademaxsize];
		upgrade_icon = new Texture2D[upgrademaxsize];
		upgrade_name = new string[upgrademaxsize];
		upgrade_description = new string[upgrademaxsize];
		upgrade_cost = new float[upgrademaxsize];
		upgrade_nonillion = new int[upgrademaxsize];
		
		// Levels only go up to 30, so 100 slots leave room for every index used by
		// monster_kill[monster_level].
		monster_kill = new int[100];
		monster_name = new string[100];
		
		// Must run after the arrays above are created, since it writes into them by index.
		init_upgrade_description();
		
		//initial the cost of the quantity 1
		init_business_cost(1,0);
		init_business_cost(2,0);
		init_business_cost(3,0);
		init_business_cost(4,0);
		init_business_cost(5,0);
		
		money=0;
		
		// Overwrites money, levels, quantities, upgrades and kills from PlayerPrefs, credits
		// offline income and rebuilds profits.
		loadgame();
		// Spawns the level-1 monster after loading, so its worth uses the loaded soulgain and
		// scalerange uses the loaded range.
		initmonster(monster_level);
	}
	
	/// <summary>
	/// Each frame: runs a once-a-second tick for respawn, income and soul, fires a bullet on Fire1,
	/// and fires automatically at the slime rate unless shooting is stopped.
	/// </summary>
	public virtual void Update () {
	
	
		// Accumulates frame time; the tick below fires once it passes one second.
		second=second+Time.deltaTime;
		if(second>1)
		{
			// Reset to 0 instead of reduced by 1, so a long frame still yields one tick. A 1.3 s
			// frame adds one cps worth of income, not 1.3.
			second=0;
			
			//kill the monster, create a new one
			if(monster_down==1)
			{
				// A killed monster stays on screen until this tick, then initmonster replaces it
				// at the current level with full health.
				monster_down=0;
				
				initmonster(monster_level);
			}
			
			
			//Cal income per second
			if(business_profit_nonillion1==1||business_profit_nonillion2==1||business_profit_nonillion3==1||business_profit_nonillion4==1||business_profit_nonillion5==1)
				cps_nonillion=1;
			// Copies of the profits whose flag is still 0 are divided by 10^30 here so that all five
			// terms share one scale. The profits themselves and their flags are not changed.
			float profit1=business_profit1, profit2=business_profit2, profit3=business_profit3, profit4=business_profit4, profit5=business_profit5;
			// Example: profit1 = 2 on the flagged tier (2*10^30) and profit2 = 5*10^29 unflagged.
			// The copy of profit2 becomes 0.5, so cps = 2.5 on the flagged tier.
			if(cps_nonillion==1)
			{
				if(business_profit_nonillion1==0)
					profit1=business_profit1/(Mathf.Pow(10,30));
				if(business_profit_nonillion2==0)
					profit2=business_profit2/(Mathf.Pow(10,30));
				if(business_profit_nonillion3==0)
					profit3=business_profit3/(Mathf.Pow(10,30));
				if(business_profit_nonillion4==0)
					profit4=business_profit4/(Mathf.Pow(10,30));
				if(business_profit_nonillion5==0)
					profit5=business_profit5/(Mathf.Pow(10,30));
			}
			// cps is shown in the header and used by time warps and offline credit, so it is
			// rebuilt on every tick even when nothing was bought.
			cps = profit1 + profit2 + profit3 + profit4 + profit5; 
			// cps is brought to money's tier before adding. Unflagged money with flagged cps is
			// multiplied up to full size here, and the overflow check below scales the result back
			// down.
			if(money_nonillion==0)
			{
				if(cps_nonillion==0)
					money=money+cps;
				else if(cps_nonillion==1)
					money=money+(cps*(Mathf.Pow(10,30)));
			}
			else if(money_nonillion==1)
			{
				if(cps_nonillion==0)
					money=money+(cps/(Mathf.Pow(10,30)));
				else if(cps_nonillion==1)
					money=money+cps;
			}
			
			// Same tier conversion as for money, so lifetime earnings grow by exactly the amount
			// money gained this tick.
			if(lifetimeearning_nonillion==0)
			{
				if(cps_nonillion==0)
					lifetimeearning=lifetimeearning+cps;
				else if(cps_nonillion==1)
					lifetimeearning=lifetimeearning+(cps*(Mathf.Pow(10,30)));
			}
			else if(lifetimeearning_nonillion==1)
			{
				if(cps_nonillion==0)
					lifetimeearning=lifetimeearning+(cps/(Mathf.Pow(10,30)));
				else if(cps_nonillion==1)
					lifetimeearning=lifetimeearning+cps;
			}
			
			//check if the number is getting too big
			if(Mathf.Log10(money)>30)
			{
				// Example: unflagged money 5*10^29 plus flagged cps 2 gives 2.5*10^30; log10 is
				// about 30.4, so money becomes 2.5 and is flagged. At money 0 Log10 is negative
				// infinity and nothing changes.
				money=money/(Mathf.Pow(10,30));
				money_nonillion=1;
			}
			// Same normalisation for lifetime earnings, so the soul formula can rely on the flag
			// to know the real size.
			if(Mathf.Log10(lifetimeearning)>30)
			{
				lifetimeearning=lifetimeearning/(Mathf.Pow(10,30));
				lifetimeearning_nonillion=1;
			}
			
			//Cal Soul
			if(lifetimeearning_nonillion==0)
				soul=150*Mathf.Sqrt(lifetimeearning/(Mathf.Pow(10,15)));
			else if(lifetimeearning_nonillion==1)
				soul=150*Mathf.Sqrt((lifetimeearning*Mathf.Pow(10,30))/(Mathf.Pow(10,15)));
			
			// soul was just set to 150*sqrt(lifetime/10^15), e.g. 10^17 earned gives 150*10 =
			// 1500. Banked soulgain is subtracted to leave the pending gain: with soulgain 200,
			// soul = 1300. If soul does not exceed soulgain, soulgain is set to soul and soul to
			// 0.
			if(soul_nonillion==soulgain_nonillion)
			{
				if(soul>soulgain )
					soul=soul-soulgain;
				else
				{
					soulgain=soul;
					soul=0;
				}
			}
			else if(soul_nonillion>soulgain_nonillion)
				soul=soul-(soulgain/(Mathf.Pow(10,30)));
			
		}		
		
		// Manual shot on each Fire1 press, in addition to the automatic fire below.
		if (Input.GetButtonDown ("Fire1")) {
			// The clone starts at source's position; Instantiate returns an Object, so the cast
			// gives the Transform needed for the renderer and rigidbody below.
			Transform instBullet = (Transform) Instantiate(Bullet,source.transform.position,Quaternion.identity);
			// Manual shots are tinted green; automatic shots keep the prefab's colour.
			instBullet.renderer.material.color = Color.green;
			// Horizontal force is scalerange*100 and vertical force is gunheight. At level 1 with
			// range 5.175, scalerange is about 4.66, giving a force of about 466 along x.
			instBullet.rigidbody.AddForce(scalerange*100,gunheight,0);
		}	
		
		//shoot automatically
		milisecond=milisecond+Time.deltaTime;
		// Turns the shot rate into an interval: slime 0.9 gives about 1.11 s between shots. slime
		// 0, i.e. slime level 1, gives 100000 s, which in practice means no automatic fire.
		if(slime>0)
			slime_per_second=1/slime;
		else slime_per_second=100000;


		// Once the interval passes, the timer restarts even while stopped, so resuming does not
		// fire a burst of missed shots.
		if(milisecond>(slime_per_second))
		{
			milisecond=0;
			// stopshooting is toggled on the damage screen; it only blocks the automatic shot, not
			// Fire1.
			if(stopshooting==0)
			{
				Transform instBullet = (Transform) Instantiate(Bullet,source.transform.position,Quaternion.identity);
				instBullet.rigidbody.AddForce(scalerange*100,gunheight,0);
			}
		}
	}
	
	/// <summary>
	/// Redrawn for every GUI event. It scales the 800x600 layout to the screen, then draws one
	/// screen according to showgui and applies clicked purchases directly to the shared state.
	/// </summary>
	public virtual void OnGUI()
	{

        // Set before the matrix so the screens start from the main skin; showfront switches skins
        // briefly and restores this one.
        GUI.skin = buttonSkin;
        //scale the GUI
        scale.x = Screen.width / originalWidth; // calculate hor scale
        // Example: a 1600x900 window gives scale (2, 1.5), so Rect(300,50,…) is drawn at (600,75)
        // on screen.
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        //substituting matrix.identity for scale
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        // Damage screen: buy damage, range and shot-rate levels, toggle automatic fire, and open
        // the time-warp screen.
        if (showgui==100)
		{
            showfront();
            GUI.Box(new Rect(280,40,500,200), "");
            // get_number_name with tier 0 adds the size suffix, e.g. damage 1.15 shows as 1.15.
            GUI.Label(new Rect(300,50,1000,40),"<size=20>Damage: "+ get_number_name(damage,0) + "</size>");
            // Level cap: the buy button disappears once upgrade_damage_level reaches 400.
            if (upgrade_damage_level < 400)
			{
                if (GUI.Button(new Rect(300,80,50,30), "<color=white><size=20>Buy</size></color>"))
				{
					// Affordable if money covers the cost on the same tier, or if money is on a
					// higher tier. Example: money 50 and cost 12, both unflagged, passes.
					if ((money >= upgrade_damage_cost && money_nonillion==upgrade_damage_cost_nonillion)||money_nonillion>upgrade_damage_cost_nonillion)
					{
						// Same-tier purchase subtracts directly: 50 - 12 leaves 38, and level 2
						// then costs 10*1.2^2 = 14.4.
						if(money_nonillion==upgrade_damage_cost_nonillion)
						{
							money=money-upgrade_damage_cost;
							// Falling below 1 on the flagged tier scales back to the plain tier:
							// 1.5 - 1.2 leaves 0.3, which becomes 3*10^29 with the flag cleared.
							if(money<1 && money_nonillion==1)
							{
								money=money*(Mathf.Pow(10,30));
								money_nonillion=0;
							}
						}
						else if(money_nonillion>upgrade_damage_cost_nonillion)
						{
							// Money is flagged but the cost is not, so the cost is divided by
							// 10^30 before subtracting.
							money=money-(upgrade_damage_cost/(Mathf.Pow(10,30)));
							if(money<1 && money_nonillion==1)
							{
								money=money*(Mathf.Pow(10,30));
								money_nonillion=0;
							}
						}
						// Raising the level and then calling init_upgrade_damage refreshes both
						// damage and the next cost from the new level.
						upgrade_damage_level=upgrade_damage_level+1;
						init_upgrade_damage(upgrade_damage_level);
					}
				}
                // The cost label passes the damage cost's own tier flag, since that cost can pass
                // 10^30 from level 367 on.
                GUI.Label(new Rect(370,80,200,40),"<size=20>Cost: $"+ get_number_name(upgrade_damage_cost,upgrade_damage_cost_nonillion)+"</size>");
            }
			else
				GUI.Label(new Rect(370,80,200,40),"<size=20>Cost: MAX OUT</size>");


            // Range is shown with two decimals and no size suffix.
            GUI.Label(new Rect(300,120,1000,40),"<size=20>Range: "+ range.ToString("N2") + " meter</size>");
            // Level cap 25; the last purchase takes range to 4.5*1.15^25, about 148.1.
            if (upgrade_range_level < 25)
			{
				if (GUI.Button(new Rect(300,150,50,30), "<color=white><size=20>Buy</size></color>"))
				{
					// On the flagged tier money is at least 10^30, above every range cost below
					// the cap (the largest is 15*8^24, about 7.1*10^22), so only unflagged money
					// is compared.
					if (money >= upgrade_range_cost || money_nonillion>0 )
					{
						if(money_nonillion==0)
							money=money-upgrade_range_cost;
						else if (money_nonillion>0)
							money=money-(upgrade_range_cost/(Mathf.Pow(10,30)));
						// init_upgrade_range updates range and its next cost, but not scalerange,
						// which is set on the next line.
						upgrade_range_level=upgrade_range_level+1;
						init_upgrade_range(upgrade_range_level);
						// initmonster is not called here, so scalerange is rebuilt from the new
						// range and the current monster level for bullet force to change at once.
						scalerange=range*Mathf.Pow(0.9f,monster_level);
					}
				}
                // Tier 0 is passed because range costs never carry a flag.
                GUI.Label(new Rect(370,150,1000,40),"<size=20>Cost: $"+ get_number_name(upgrade_range_cost,0)+"</size>");
            }
			else
				GUI.Label(new Rect(370,150,200,40),"<size=20>Cost: MAX OUT</size>");


            // slime is shots per second, e.g. 0.90 at slime level 4.
            GUI.Label(new Rect(550,50,1000,40),"<size=20>AutoSpit: "+ slime.ToString("N2") + " slime per sec </size>");
            // Level cap 34, where slime reaches 34*0.3-0.3 = 9.9 shots per second.
            if (upgrade_slime_level < 34)
			{
                if (GUI.Button(new Rect(550,80,50,30), "<color=white><size=20>Buy</size></color>"))
				{
					// Same tier rule as range: the highest slime cost, 10*4^33 or about 7.4*10^20,
					// is far below scaled money.
					if (money >= upgrade_slime_cost || money_nonillion>0 ) 
					{
						if(money_nonillion==0)
							money=money-upgrade_slime_cost;
						else if (money_nonillion>0)
							money=money-(upgrade_slime_cost/(Mathf.Pow(10,30)));
						// init_upgrade_slime updates slime; Update turns it into a new firing
						// interval on the next frame.
						upgrade_slime_level=upgrade_slime_level+1;
						init_upgrade_slime(upgrade_slime_level);
					}
				}
                GUI.Label(new Rect(620,80,200,40),"<size=20>Cost: $"+ get_number_name(upgrade_slime_cost,0)+"</size>");
            }
			else
				GUI.Label(new Rect(620,80,200,40),"<size=20>Cost: MAX OUT</size>");

            // One button position with two labels; each click flips stopshooting between 0 and 1.
            if (stopshooting==0) {

                if (GUI.Button(new Rect(550,150,200,30), "<color=white><size=20>STOP SHOOTING</size></color>"))
					stopshooting=1;

            } else {

                if (GUI.Button(new Rect(550,150,200,30), "<color=white><size=20>START SHOOTING</size></color>"))
					stopshooting=0;

            }

            // Opens screen 700, the time-warp screen that spends gems.
            if (GUI.Button(new Rect(550,200,200,30), "<color=white><size=20>TIME WARP</size></color>"))
			{
				showgui=700;
			}
			
		}
		
		// Business GUI
		if (showgui==200)
		{
			// Header, level navigation and tabs are drawn first on this screen, as on every tabbed
			// screen.
			showfront();
			

			// Left box holds the 1x/10x/100x selector; right box frames the business scroll view.
			GUI.Box(new Rect(280,40,70,200), "");
			GUI.Box(new Rect(360,40,420,200), "");
			
            // Choosing 1x rebuilds all five costs for a single unit at the current quantities.
            if (GUI.Button(new Rect(290,50,50,30), "<color=white><size=20>1x</size></color>"))
			{
				buymulti=1;
				init_business_cost(1,business_quantity1);
				init_business_cost(2,business_quantity2);
				init_business_cost(3,business_quantity3);
				init_business_cost(4,business_quantity4);
				init_business_cost(5,business_quantity5);
				
			}
            // 10x first rebuilds the single-unit costs, then scales each by the fixed factor below
            // to get the price shown for ten units.
            if (GUI.Button(new Rect(290,90,50,30), "<color=white><size=20>10x</size></color>"))
			{
				buymulti=10;
				init_business_cost(1,business_quantity1);
				init_business_cost(2,business_quantity2);
				init_business_cost(3,business_quantity3);
				init_business_cost(4,business_quantity4);
				init_business_cost(5,business_quantity5);
				
				// The factor is applied to the stored value without a tier check here; the buy
				// path below rechecks Log10 after scaling.
				business_cost1=business_cost1*13.816f;
				business_cost2=business_cost2*13.816f;
				business_cost3=business_cost3*13.816f;
				business_cost4=business_cost4*13.816f;
				business_cost5=business_cost5*13.816f;
			}
            // 100x works the same way with a larger fixed factor.
            if (GUI.Button(new Rect(290,130,50,30), "<color=white><size=20>100x</size></color>"))
			{
				buymulti=100;
				init_business_cost(1,business_quantity1);
				init_business_cost(2,business_quantity2);
				init_business_cost(3,business_quantity3);
				init_business_cost(4,business_quantity4);
				init_business_cost(5,business_quantity5);
				
				business_cost1=business_cost1*12381.66f;
				business_cost2=business_cost2*12381.66f;
				business_cost3=business_cost3*12381.66f;
				business_cost4=business_cost4*12381.66f;
				business_cost5=business_cost5*12381.66f;
			}
			
			// Label x shifts by 5 px per extra digit so the "1X", "10X" and "100X" text stays
			// roughly centred in the 70 px box.
			if(buymulti==1)
                GUI.Label(new Rect(310,180,100,30), "<size=20>"+buymulti + "X</size>");
			else if(buymulti==10)
                GUI.Label(new Rect(305,180,100,30), "<size=20>"+buymulti + "X</size>");
			else if(buymulti==100)
                GUI.Label(new Rect(300,180,100,30), "<size=20>"+buymulti + "X</size>");
			
			
			// Content is 1100 px wide so the five 200 px columns, starting at x 10, 210, 410, 610
			// and 810, scroll inside the 420 px view.
			scrollViewVector = GUI.BeginScrollView (new Rect (360, 40, 420, 200), scrollViewVector, new Rect (0, 0, 1100, 160));
				
				
				// Column for business 1: icon, owned count, profit per second with its tier, and
				// the price of the next buymulti units.
				GUI.Label(new Rect(10,20,1000,60), icon1);
                GUI.Label(new Rect(80,40,200,40),"<size=20>Own: "+ business_quantity1 + "</size>");
                GUI.Label(new Rect(10,85,1000,40),"<size=20>Bring $"+ get_number_name(business_profit1,business_profit_nonillion1) + " cps</size>");
                GUI.Label(new Rect(10,110,200,40),"<size=20>Cost: $"+ get_number_name(business_cost1,business_cost_nonillion1)+"</size>");

                // Quantity cap of 1000 is checked before buying; a 10x or 100x click adds its full
                // amount, so a count just under 1000 can end above it.
                if (business_quantity1 < 1000) {

                    if (GUI.Button(new Rect(10,140,100,30), "<color=white><size=20>BUY</size></color>"))
					{
						// Same affordability rule as damage: same tier and enough money, or money
						// on a higher tier.
						if (((money >= business_cost1) && (money_nonillion==business_cost_nonillion1)) || (money_nonillion>business_cost_nonillion1))
						{
							//Deduct the cost
							if(money_nonillion==business_cost_nonillion1)
							{
								// After a same-tier subtraction, flagged money below 1 is scaled
								// back to the plain tier, as on the damage screen.
								money=money-business_cost1;
								if(money<1 && money_nonillion==1)
								{
									money=money*(Mathf.Pow(10,30));
									money_nonillion=0;
								}
							}
							else if(money_nonillion>business_cost_nonillion1)
								money=money-(business_cost1/(Mathf.Pow(10,30)));
							
							//add the quantity
							business_quantity1=business_quantity1+buymulti;
							
							//Get the next cost
							init_business_cost(1,business_quantity1);
							
							// init_business_cost just gave the single-unit price at the new
							// quantity; 10x and 100x rescale it and flag it if it passes 10^30.
							if(buymulti==10)
							{
								business_cost1=business_cost1*13.816f;
								// Example: a single-unit cost of 9*10^28 times the 100x factor
								// exceeds 10^30, so it is divided by 10^30 and flagged.
								if(Mathf.Log10(business_cost1)>30)
								{
									business_cost1=business_cost1/(Mathf.Pow(10,30));
									business_cost_nonillion1=1;
								}
							}
							
							else if(buymulti==100)
							{
								business_cost1=business_cost1*12381.66f;
								if(Mathf.Log10(business_cost1)>30)
								{
									business_cost1=business_cost1/(Mathf.Pow(10,30));
									business_cost_nonillion1=1;
								}
							}
							// Rebuilding profits also reruns both multiplier checks, so crossing
							// an achievement threshold like 25 owned takes effect at once.
							init_business_profit();
						}
					}
                }
				else
                    GUI.Label(new Rect(10,140,100,30), "<color=white><size=20>MAX</size></color>");

				
				
				// Business 2 column, same layout 200 px to the right and same purchase rules as
				// business 1.
				GUI.Label(new Rect(210,20,1000,60), icon2);
                GUI.Label(new Rect(280,40,200,40),"<size=20>Own: "+ business_quantity2 + "</size>");
                GUI.Label(new Rect(210,85,1000,40),"<size=20>Bring $"+ get_number_name(business_profit2,business_profit_nonillion2) + " cps</size>");
                GUI.Label(new Rect(210,110,200,40),"<size=20>Cost: $"+ get_number_name(business_cost2,business_cost_nonillion2)+"</size>");

                if (business_quantity2 < 1000) {

                    if (GUI.Button(new Rect(210,140,100,30), "<color=white><size=20>BUY</size></color>"))
					{
						// Same purchase sequence as business 1, using business 2's cost and flag.
						if (((money >= business_cost2) && (money_nonillion==business_cost_nonillion2)) || (money_nonillion>business_cost_nonillion2))
						{
							//Deduct the cost
							if(money_nonillion==business_cost_nonillion2)
							{
								money=money-business_cost2;
								if(money<1 && money_nonillion==1)
								{
									money=money*(Mathf.Pow(10,30));
									money_nonillion=0;
								}
							}
							else if(money_nonillion>business_cost_nonillion2)
								money=money-(business_cost2/(Mathf.Pow(10,30)));
							
							//add the quantity
							business_quantity2=business_quantity2+buymulti;
							
							//Get the next cost
							init_business_cost(2,business_quantity2);
							
							if(buymulti==10)
							{
								business_cost2=business_cost2*13.816f;
                                if (Mathf.Log10(business_cost2) > 30) {
                                    business_cost2 = business_cost2/(Mathf.Pow(10, 30));
									business_cost_nonillion2=1;
								}
							}
							
							else if(buymulti==100)
							{
								business_cost2=business_cost2*12381.66f;
                                if (Mathf.Log10(business_cost2) > 30) {
                                    business_cost2 = business_cost2/(Mathf.Pow(10, 30));
									business_cost_nonillion2=1;
								}
							}
							
							init_business_profit();
								
						}
					}
                }
				else
                    GUI.Label(new Rect(210,140,100,30), "<color=white><size=20>MAX</size></color>");
				
				
				
				// Business 3 column, 200 px further right.
				GUI.Label(new Rect(410,20,1000,60), icon3);
                GUI.Label(new Rect(480,40,200,40),"<size=20>Own: "+ business_quantity3 + "</size>");
                GUI.Label(new Rect(410,85,1000,40),"<size=20>Bring $"+ get_number_name(business_profit3,business_profit_nonillion3) + " cps</size>");
                GUI.Label(new Rect(410,110,200,40),"<size=20>Cost: $"+ get_number_name(business_cost3,business_cost_nonillion3)+"</size>");

                if (business_quantity3 < 1000) {

                    if (GUI.Button(new Rect(410,140,100,30), "<color=white><size=20>BUY</size></color>"))
					{
						if (((money >= business_cost3) && (money_nonillion==business_cost_nonillion3)) || (money_nonillion>business_cost_nonillion3))
						{
							//Deduct the cost
							if(money_nonillion==business_cost_nonillion3)
							{
								money=money-business_cost3;
								if(money<1 && money_nonillion==1)
								{
									money=money*(Mathf.Pow(10,30));
									money_nonillion=0;
								}
							}
							else if(money_nonillion>business_cost_nonillion3)
								money=money-(business_cost3/(Mathf.Pow(10,30)));
							
							//add the quantity
							business_quantity3=business_quantity3+buymulti;
							
							//Get the next cost
							init_business_cost(3,business_quantity3);
							
							if(buymulti==10)
							{
								business_cost3=business_cost3*13.816f;
                                if (Mathf.Log10(business_cost3) > 30) {
                                    business_cost3 = business_cost3/(Mathf.Pow(10, 30));
									business_cost_nonillion3=1;
								}
							}
							
							else if(buymulti==100)
							{
								business_cost3=business_cost3*12381.66f;
                                if (Mathf.Log10(business_cost3) > 30) {
                                    business_cost3 = business_cost3/(Mathf.Pow(10, 30));
									business_cost_nonillion3=1;
								}
							}
							
							init_business_profit();
								
						}
					}
                }
				else
                    GUI.Label(new Rect(410,140,100,30), "<color=white><size=20>MAX</size></color>");
				
				
				
				// Business 4 column.
				GUI.Label(new Rect(610,20,1000,60), icon4);
                GUI.Label(new Rect(680,40,200,40),"<size=20>Own: "+ business_quantity4 + "</size>");
                GUI.Label(new Rect(610,85,1000,40),"<size=20>Bring $"+ get_number_name(business_profit4,business_profit_nonillion4) + " cps</size>");
                GUI.Label(new Rect(610,110,200,40),"<size=20>Cost: $"+ get_number_name(business_cost4,business_cost_nonillion4)+"</size>");

                if (business_quantity4 < 1000) {

                    if (GUI.Button(new Rect(610,140,100,30), "<color=white><size=20>BUY</size></color>"))
					{
						if (((money >= business_cost4) && (money_nonillion==business_cost_nonillion4)) || (money_nonillion>business_cost_nonillion4))
						{
							//Deduct the cost
							if(money_nonillion==business_cost_nonillion4)
							{
								money=money-business_cost4;
								if(money<1 && money_nonillion==1)
								{
									money=money*(Mathf.Pow(10,30));
									money_nonillion=0;
								}
							}
							else if(money_nonillion>business_cost_nonillion4)
								money=money-(business_cost4/(Mathf.Pow(10,30)));
							
							//add the quantity
							business_quantity4=business_quantity4+buymulti;
							
							//Get the next cost
							init_business_cost(4,business_quantity4);
							
							if(buymulti==10)
							{
								business_cost4=business_cost4*13.816f;
                                if (Mathf.Log10(business_cost4) > 30) {
                                    business_cost4 = business_cost4/(Mathf.Pow(10, 30));
									business_cost_nonillion4=1;
								}
							}
							
							else if(buymulti==100)
							{
								business_cost4=business_cost4*12381.66f;
                                if (Mathf.Log10(business_cost4) > 30) {
                                    business_cost4 = business_cost4/(Mathf.Pow(10, 30));
									business_cost_nonillion4=1;
								}
							}
							
							init_business_profit();
								
						}
					}
                }
				else
                    GUI.Label(new Rect(610,140,100,30), "<color=white><size=20>MAX</size></color>");
				
				
				
				// Business 5 column, the last one, ending inside the 1100 px content width.
				GUI.Label(new Rect(810,20,1000,60), icon5);
                GUI.Label(new Rect(880,40,200,40),"<size=20>Own: "+ business_quantity5 + "</size>");
                GUI.Label(new Rect(810,85,1000,40),"<size=20>Bring $"+ get_number_name(business_profit5,business_profit_nonillion5) + " cps</size>");
                GUI.Label(new Rect(810,110,200,40),"<size=20>Cost: $"+ get_number_name(business_cost5,business_cost_nonillion5)+"</size>");

                if (business_quantity5 < 1000) {

                    if (GUI.Button(new Rect(810,140,100,30), "<color=white><size=20>BUY</size></color>"))
					{
						if (((money >= business_cost5) && (money_nonillion==business_cost_nonillion5)) || (money_nonillion>business_cost_nonillion5))
						{
							//Deduct the cost
							if(money_nonillion==business_cost_nonillion5)
							{
								money=money-business_cost5;
								if(money<1 && money_nonillion==1)
								{
									money=money*(Mathf.Pow(10,30));
									money_nonillion=0;
								}
							}
							else if(money_nonillion>business_cost_nonillion5)
								money=money-(business_cost5/(Mathf.Pow(10,30)));
							
							//add the quantity
							business_quantity5=business_quantity5+buymulti;
							
							//Get the next cost
							init_business_cost(5,business_quantity5);
							
							if(buymulti==10)
							{
								business_cost5=business_cost5*13.816f;
                                if (Mathf.Log10(business_cost5) > 30) {
                                    business_cost5 = business_cost5/(Mathf.Pow(10, 30));
									business_cost_nonillion5=1;
								}
							}
							
							else if(buymulti==100)
							{
								business_cost5=business_cost5*12381.66f;
                                if (Mathf.Log10(business_cost5) > 30) {
                                    business_cost5 = business_cost5/(Mathf.Pow(10, 30));
									business_cost_nonillion5=1;
								}
							}
							
							init_business_profit();
								
						}
					}
                }
				else
                    GUI.Label(new Rect(810,140,100,30),  "<color=white><size=20>MAX</size></color>");

            // Closes the scroll view opened for the business columns; Begin and End must stay
            // paired within the same pass.
            GUI.EndScrollView ();
			
		}

        // Upgrade shop: lists unowned entries left to right, skipping owned ones, with one column
        // per displayed entry.
        if (showgui==300)
		{
			showfront();
			
			GUI.Box(new Rect(280,40,500,200), "");
			
			// 5000 px of content fits all 26 possible columns, since the last one starts at
			// 50+190*25 = 4800.
			scrollViewVector = GUI.BeginScrollView (new Rect (280, 40, 500, 200), scrollViewVector, new Rect (0, 0, 5000, 160));
				
				// Reset on every pass because OnGUI runs for several events per frame and the walk
				// must rebuild the same layout each time.
				counter=0;
				
				// i is the column and counter is the catalogue index. Each column shows the first
				// unowned entry at or after counter, then counter moves past it.
				for (int i = 0; i < upgrademaxsize; ++i) {
					if(counter<upgrademaxsize)
					{
						//find the next available position
						for (int j = 0; j < upgrademaxsize; ++j) {
							// Advances counter over owned entries but never past index 24, so
							// index 25 is left for the branch below. Example: with only entry 0
							// owned, column 0 shows entry 1 and column 1 shows entry 2.
							if(upgrade[counter]==1&&counter+1<upgrademaxsize)
								counter=counter+1;
						}
						
						if(counter+1<upgrademaxsize)
						{
							// Entries before the last are drawn at x = 50+190*i. The description
							// text, not the name, is the visible label.
							GUI.Label(new Rect((50+190*i),20,1000,60), upgrade_icon[counter]);
                            GUI.Label(new Rect((50+190*i),85,1000,40),"<size=20>"+ upgrade_description[counter]+"</size>");
                            GUI.Label(new Rect((50+190*i),110,200,40),"<size=20>Cost: $"+ get_number_name(upgrade_cost[counter],0)+"</size>");
                            if (GUI.Button(new Rect((50+190*i),140,100,30), "<color=white><size=20>Upgrade</size></color>"))
							{
								// Every catalogue cost is below 10^30, so flagged money always
								// covers it; only unflagged money is compared and reduced.
								// Example: money 1500 buying entry 0 (cost 1000) leaves 500.
								if(money >= upgrade_cost[counter]||money_nonillion==1)
								{
									if(money_nonillion==0)
										money=money-upgrade_cost[counter];
									// Marking it owned removes it from the walk on the next pass,
									// shifting later entries one column left.
									upgrade[counter]=1; 
									//update the multi of each line
									init_business_profit();
								}
								
							}
						}
						
						else if(upgrade[counter]==0)
						{
							//Print the last element
							GUI.Label(new Rect((50+190*i),20,1000,60), upgrade_icon[counter]);
                            // The last entry (index 25) is only listed while unowned, using the
                            // same layout and purchase rules as the others.
                            GUI.Label(new Rect((50+190*i),85,1000,40),"<size=20>"+ upgrade_description[counter]+"</size>");
                            GUI.Label(new Rect((50+190*i),110,200,40),"<size=20>Cost: $"+ get_number_name(upgrade_cost[counter],0)+"</size>");
                            if (GUI.Button(new Rect((50+190*i),140,100,30), "<color=white><size=20>Upgrade</size></color>"))
							{
								if(money >= upgrade_cost[counter]||money_nonillion==1)
								{
									if(money_nonillion==0)
										money=money-upgrade_cost[counter];
									upgrade[counter]=1; 
									//update the multi of each line
									init_business_profit();
								}
							}
						}
					}
					// Moves counter past the entry just shown; once it reaches 26 the remaining
					// columns draw nothing.
					counter=counter+1;
				}

            GUI.EndScrollView ();
			
		}
		
		
		// Achievement screen: a full-window box with a back button, a text line, and a scrolling
		// 6-column grid, two rows per business plus two rows for all businesses.
		if (showgui==400)
		{
			GUI.Box(new Rect(20,20,760,560), "<color=white><size=20>ACHIEVEMENT</size></color>");
			
            // The only way out of this screen besides nothing else: it returns to the damage
            // screen.
            if (GUI.Button(new Rect(700,40,50,40), "<color=white><size=20>BACK</size></color>"))
				showgui=100;

            // Shows whichever description the last clicked grid button set; the multipliers
            // themselves are computed in init_achievement_multi_check, not here.
            GUI.Label(new Rect(150,100,800,40), "<size=20>"+achievement_text+"</size>");

				
				// Content is 1000 px tall for 12 rows spaced 80 px apart, starting at y 30.
				scrollViewVector = GUI.BeginScrollView (new Rect (70, 150, 650, 400), scrollViewVector, new Rect (0, 0, 600, 1000));
					// Each button only sets achievement_text. Columns sit at x 20+100*k, and the
					// icon for that business is drawn 30 px above each button.
					if (GUI.Button(new Rect((20),30,80,60), "<color=white><size=20>\n X 25</size></color>"))
						achievement_text = "25 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
				GUI.Label(new Rect((35),0,80,60), icon1);
					if (GUI.Button(new Rect((120),30,80,60), "<color=white><size=20>\n X 50</size></color>"))
						achievement_text = "50 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((220),30,80,60), "<color=white><size=20>\n X 100</size></color>"))
						achievement_text = "100 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((320),30,80,60), "<color=white><size=20>\n X 200</size></color>"))
						achievement_text = "200 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((420),30,80,60), "<color=white><size=20>\n X 300</size></color>"))
						achievement_text = "300 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((520),30,80,60), "<color=white><size=20>\n X 400</size></color>"))
						achievement_text = "400 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
						
                // Icons for the remaining first-row buttons of business 1, at x 35+100*k.
                GUI.Label(new Rect((135),0,80,60), icon1);
                GUI.Label(new Rect((235),0,80,60), icon1);
                GUI.Label(new Rect((335),0,80,60), icon1);
                GUI.Label(new Rect((435),0,80,60), icon1);
                GUI.Label(new Rect((535),0,80,60), icon1);
				
					if (GUI.Button(new Rect((20),110,80,60), "<color=white><size=20>\n X 500</size></color>"))
						achievement_text = "500 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((120),110,80,60), "<color=white><size=20>\n X 600</size></color>"))
						achievement_text = "600 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((220),110,80,60), "<color=white><size=20>\n X 700</size></color>"))
						achievement_text = "700 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((320),110,80,60), "<color=white><size=20>\n X 800</size></color>"))
						achievement_text = "800 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((420),110,80,60), "<color=white><size=20>\n X 900</size></color>"))
						achievement_text = "900 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
					if (GUI.Button(new Rect((520),110,80,60), "<color=white><size=20>\n X 1000</size></color>"))
						achievement_text = "1000 ZOMBIE DRINK - PROFIT OF ZOMBIE DRINK X 3";
						
                // Icons for business 1's second row, the 500 to 1000 thresholds.
                GUI.Label(new Rect((35),80,80,60), icon1);
                GUI.Label(new Rect((135),80,80,60), icon1);
                GUI.Label(new Rect((235),80,80,60), icon1);
                GUI.Label(new Rect((335),80,80,60), icon1);
                GUI.Label(new Rect((435),80,80,60), icon1);
                GUI.Label(new Rect((535),80,80,60), icon1);
				
					if (GUI.Button(new Rect((20),190,80,60), "<color=white><size=20>\n X 25</size></color>"))
						achievement_text = "25 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((120),190,80,60), "<color=white><size=20>\n X 50</size></color>"))
						achievement_text = "50 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((220),190,80,60), "<color=white><size=20>\n X 100</size></color>"))
						achievement_text = "100 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((320),190,80,60), "<color=white><size=20>\n X 200</size></color>"))
						achievement_text = "200 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((420),190,80,60), "<color=white><size=20>\n X 300</size></color>"))
						achievement_text = "300 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((520),190,80,60), "<color=white><size=20>\n X 400</size></color>"))
						achievement_text = "400 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";

                // Business 2 rows use icon2; the pattern repeats with rows 80 px lower.
                GUI.Label(new Rect((35),160,80,60), icon2);
                GUI.Label(new Rect((135),160,80,60), icon2);
                GUI.Label(new Rect((235),160,80,60), icon2);
                GUI.Label(new Rect((335),160,80,60), icon2);
                GUI.Label(new Rect((435),160,80,60), icon2);
                GUI.Label(new Rect((535),160,80,60), icon2);
					
					if (GUI.Button(new Rect((20),270,80,60), "<color=white><size=20>\n X 500</size></color>"))
						achievement_text = "500 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((120),270,80,60), "<color=white><size=20>\n X 600</size></color>"))
						achievement_text = "600 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((220),270,80,60), "<color=white><size=20>\n X 700</size></color>"))
						achievement_text = "700 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((320),270,80,60), "<color=white><size=20>\n X 800</size></color>"))
						achievement_text = "800 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((420),270,80,60), "<color=white><size=20>\n X 900</size></color>"))
						achievement_text = "900 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";
					if (GUI.Button(new Rect((520),270,80,60), "<color=white><size=20>\n X 1000</size></color>"))
						achievement_text = "1000 ZOMBIE BURGER - PROFIT OF ZOMBIE BURGER X 3";

                GUI.Label(new Rect((35),240,80,60), icon2);
                GUI.Label(new Rect((135),240,80,60), icon2);
                GUI.Label(new Rect((235),240,80,60), icon2);
                GUI.Label(new Rect((335),240,80,60), icon2);
                GUI.Label(new Rect((435),240,80,60), icon2);
                GUI.Label(new Rect((535),240,80,60), icon2);

                
                    if (GUI.Button(new Rect((20),350,80,60), "<color=white><size=20>\n X 25</size></color>"))
						achievement_text = "25 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((120),350,80,60), "<color=white><size=20>\n X 50</size></color>"))
						achievement_text = "50 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((220),350,80,60), "<color=white><size=20>\n X 100</size></color>"))
						achievement_text = "100 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((320),350,80,60), "<color=white><size=20>\n X 200</size></color>"))
						achievement_text = "200 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((420),350,80,60), "<color=white><size=20>\n X 300</size></color>"))
						achievement_text = "300 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((520),350,80,60), "<color=white><size=20>\n X 400</size></color>"))
						achievement_text = "400 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";

                GUI.Label(new Rect((35),320,80,60), icon3);
                GUI.Label(new Rect((135),320,80,60), icon3);
                GUI.Label(new Rect((235),320,80,60), icon3);
                GUI.Label(new Rect((335),320,80,60), icon3);
                GUI.Label(new Rect((435),320,80,60), icon3);
                GUI.Label(new Rect((535),320,80,60), icon3);
		
               
                    if (GUI.Button(new Rect((20),430,80,60), "<color=white><size=20>\n X 500</size></color>"))
						achievement_text = "500 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((120),430,80,60), "<color=white><size=20>\n X 600</size></color>"))
						achievement_text = "600 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((220),430,80,60), "<color=white><size=20>\n X 700</size></color>"))
						achievement_text = "700 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((320),430,80,60), "<color=white><size=20>\n X 800</size></color>"))
						achievement_text = "800 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((420),430,80,60), "<color=white><size=20>\n X 900</size></color>"))
						achievement_text = "900 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";
					if (GUI.Button(new Rect((520),430,80,60), "<color=white><size=20>\n X 1000</size></color>"))
						achievement_text = "1000 ZOMBIE HOTDOG - PROFIT OF ZOMBIE HOTDOG X 3";

                GUI.Label(new Rect((35),400,80,60), icon3);
                GUI.Label(new Rect((135),400,80,60), icon3);
                GUI.Label(new Rect((235),400,80,60), icon3);
                GUI.Label(new Rect((335),400,80,60), icon3);
                GUI.Label(new Rect((435),400,80,60), icon3);
                GUI.Label(new Rect((535),400,80,60), icon3);
					
				
                // Business 4 rows at y 510 and 590.
                if (GUI.Button(new Rect((20),510,80,60), "<color=white><size=20>\n X 25</size></color>"))
					achievement_text = "25 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((120),510,80,60), "<color=white><size=20>\n X 50</size></color>"))
					achievement_text = "50 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((220),510,80,60), "<color=white><size=20>\n X 100</size></color>"))
					achievement_text = "100 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((320),510,80,60), "<color=white><size=20>\n X 200</size></color>"))
					achievement_text = "200 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((420),510,80,60), "<color=white><size=20>\n X 300</size></color>"))
					achievement_text = "300 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((520),510,80,60), "<color=white><size=20>\n X 400</size></color>"))
					achievement_text = "400 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";

                GUI.Label(new Rect((35),480,80,60), icon4);
                GUI.Label(new Rect((135),480,80,60), icon4);
                GUI.Label(new Rect((235),480,80,60), icon4);
                GUI.Label(new Rect((335),480,80,60), icon4);
                GUI.Label(new Rect((435),480,80,60), icon4);
                GUI.Label(new Rect((535),480,80,60), icon4);
					
               
                if (GUI.Button(new Rect((20),590,80,60), "<color=white><size=20>\n X 500</size></color>"))
					achievement_text = "500 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((120),590,80,60), "<color=white><size=20>\n X 600</size></color>"))
					achievement_text = "600 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((220),590,80,60), "<color=white><size=20>\n X 700</size></color>"))
					achievement_text = "700 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((320),590,80,60), "<color=white><size=20>\n X 800</size></color>"))
					achievement_text = "800 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((420),590,80,60), "<color=white><size=20>\n X 900</size></color>"))
					achievement_text = "900 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";
                if (GUI.Button(new Rect((520),590,80,60), "<color=white><size=20>\n X 1000</size></color>"))
					achievement_text = "1000 ZOMBIE CHEESE - PROFIT OF ZOMBIE CHEESE X 3";

                GUI.Label(new Rect((35),560,80,60), icon4);
                GUI.Label(new Rect((135),560,80,60), icon4);
                GUI.Label(new Rect((235),560,80,60), icon4);
                GUI.Label(new Rect((335),560,80,60), icon4);
                GUI.Label(new Rect((435),560,80,60), icon4);
                GUI.Label(new Rect((535),560,80,60), icon4);
					
				
                // Business 5 rows at y 670 and 750.
                if (GUI.Button(new Rect((20),670,80,60), "<color=white><size=20>\n X 25</size></color>"))
					achievement_text = "25 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((120),670,80,60), "<color=white><size=20>\n X 50</size></color>"))
					achievement_text = "50 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((220),670,80,60), "<color=white><size=20>\n X 100</size></color>"))
					achievement_text = "100 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((320),670,80,60), "<color=white><size=20>\n X 200</size></color>"))
					achievement_text = "200 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((420),670,80,60), "<color=white><size=20>\n X 300</size></color>"))
					achievement_text = "300 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((520),670,80,60), "<color=white><size=20>\n X 400</size></color>"))
					achievement_text = "400 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";

                GUI.Label(new Rect((35),640,80,60), icon5);
                GUI.Label(new Rect((135),640,80,60), icon5);
                GUI.Label(new Rect((235),640,80,60), icon5);
                GUI.Label(new Rect((335),640,80,60), icon5);
                GUI.Label(new Rect((435),640,80,60), icon5);
                GUI.Label(new Rect((535),640,80,60), icon5);
					
                if (GUI.Button(new Rect((20),750,80,60), "<color=white><size=20>\n X 500</size></color>"))
					achievement_text = "500 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((120),750,80,60), "<color=white><size=20>\n X 600</size></color>"))
					achievement_text = "600 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((220),750,80,60), "<color=white><size=20>\n X 700</size></color>"))
					achievement_text = "700 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((320),750,80,60), "<color=white><size=20>\n X 800</size></color>"))
					achievement_text = "800 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((420),750,80,60), "<color=white><size=20>\n X 900</size></color>"))
					achievement_text = "900 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";
                if (GUI.Button(new Rect((520),750,80,60), "<color=white><size=20>\n X 1000</size></color>"))
					achievement_text = "1000 ZOMBIE BRAIN - PROFIT OF ZOMBIE BRAIN X 3";

                GUI.Label(new Rect((35),720,80,60), icon5);
                GUI.Label(new Rect((135),720,80,60), icon5);
                GUI.Label(new Rect((235),720,80,60), icon5);
                GUI.Label(new Rect((335),720,80,60), icon5);
                GUI.Label(new Rect((435),720,80,60), icon5);
                GUI.Label(new Rect((535),720,80,60), icon5);
					
				
                // All-business rows at y 830 and 910; the text states the ×2 bonus shared by all
                // five.
                if (GUI.Button(new Rect((20),830,80,60), "<color=white><size=20>\n X 25</size></color>"))
					achievement_text = "25 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((120),830,80,60), "<color=white><size=20>\n X 50</size></color>"))
					achievement_text = "50 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((220),830,80,60), "<color=white><size=20>\n X 100</size></color>"))
					achievement_text = "100 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((320),830,80,60), "<color=white><size=20>\n X 200</size></color>"))
					achievement_text = "200 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((420),830,80,60), "<color=white><size=20>\n X 300</size></color>"))
					achievement_text = "300 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((520),830,80,60), "<color=white><size=20>\n X 400</size></color>"))
					achievement_text = "400 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";

                GUI.Label(new Rect((35),800,80,60), icon6);
                GUI.Label(new Rect((135),800,80,60), icon6);
                GUI.Label(new Rect((235),800,80,60), icon6);
                GUI.Label(new Rect((335),800,80,60), icon6);
                GUI.Label(new Rect((435),800,80,60), icon6);
                GUI.Label(new Rect((535),800,80,60), icon6);
					
				
                if (GUI.Button(new Rect((20),910,80,60), "<color=white><size=20>\n X 500</size></color>"))
					achievement_text = "500 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((120),910,80,60), "<color=white><size=20>\n X 600</size></color>"))
					achievement_text = "600 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((220),910,80,60), "<color=white><size=20>\n X 700</size></color>"))
					achievement_text = "700 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((320),910,80,60), "<color=white><size=20>\n X 800</size></color>"))
					achievement_text = "800 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((420),910,80,60), "<color=white><size=20>\n X 900</size></color>"))
					achievement_text = "900 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";
                if (GUI.Button(new Rect((520),910,80,60), "<color=white><size=20>\n X 1000</size></color>"))
					achievement_text = "1000 ALL BUSINESS - PROFIT OF ALL INVESTMENT X 2";

                GUI.Label(new Rect((35),880,80,60), icon6);
                GUI.Label(new Rect((135),880,80,60), icon6);
                GUI.Label(new Rect((235),880,80,60), icon6);
                GUI.Label(new Rect((335),880,80,60), icon6);
                GUI.Label(new Rect((435),880,80,60), icon6);
                GUI.Label(new Rect((535),880,80,60), icon6);

                // Ticks appear over reached thresholds, at x 10+100*k and 10 px above each
                // button's row. The thresholds match init_achievement_multi_check.
                if (business_quantity1 >= 25)GUI.Label(new Rect((10),20,80,50), tick);
                if (business_quantity1 >= 50)GUI.Label(new Rect((110),20,80,50), tick);
                if (business_quantity1 >= 100)GUI.Label(new Rect((210),20,80,50), tick);
                if (business_quantity1 >= 200)GUI.Label(new Rect((310),20,80,50), tick);
                if (business_quantity1 >= 300)GUI.Label(new Rect((410),20,80,50), tick);
                if (business_quantity1 >= 400)GUI.Label(new Rect((510),20,80,50), tick);
                if (business_quantity1 >= 500)GUI.Label(new Rect((10),100,80,50), tick);
                if (business_quantity1 >= 600)GUI.Label(new Rect((110),100,80,50), tick);
                if (business_quantity1 >= 700)GUI.Label(new Rect((210),100,80,50), tick);
                if (business_quantity1 >= 800)GUI.Label(new Rect((310),100,80,50), tick);
                if (business_quantity1 >= 900)GUI.Label(new Rect((410),100,80,50), tick);
                if (business_quantity1 >= 1000)GUI.Label(new Rect((510),100,80,50), tick);

                // Business 2 ticks, 160 px below business 1's.
                if (business_quantity2 >= 25)GUI.Label(new Rect((10),180,80,50), tick);
                if (business_quantity2 >= 50)GUI.Label(new Rect((110),180,80,50), tick);
                if (business_quantity2 >= 100)GUI.Label(new Rect((210),180,80,50), tick);
                if (business_quantity2 >= 200)GUI.Label(new Rect((310),180,80,50), tick);
                if (business_quantity2 >= 300)GUI.Label(new Rect((410),180,80,50), tick);
                if (business_quantity2 >= 400)GUI.Label(new Rect((510),180,80,50), tick);
                if (business_quantity2 >= 500)GUI.Label(new Rect((10),260,80,50), tick);
                if (business_quantity2 >= 600)GUI.Label(new Rect((110),260,80,50), tick);
                if (business_quantity2 >= 700)GUI.Label(new Rect((210),260,80,50), tick);
                if (business_quantity2 >= 800)GUI.Label(new Rect((310),260,80,50), tick);
                if (business_quantity2 >= 900)GUI.Label(new Rect((410),260,80,50), tick);
                if (business_quantity2 >= 1000)GUI.Label(new Rect((510),260,80,50), tick);

                if (business_quantity3 >= 25)GUI.Label(new Rect((10),340,80,50), tick);
                if (business_quantity3 >= 50)GUI.Label(new Rect((110),340,80,50), tick);
                if (business_quantity3 >= 100)GUI.Label(new Rect((210),340,80,50), tick);
                if (business_quantity3 >= 200)GUI.Label(new Rect((310),340,80,50), tick);
                if (business_quantity3 >= 300)GUI.Label(new Rect((410),340,80,50), tick);
                if (business_quantity3 >= 400)GUI.Label(new Rect((510),340,80,50), tick);
                if (business_quantity3 >= 500)GUI.Label(new Rect((10),420,80,50), tick);
                if (business_quantity3 >= 600)GUI.Label(new Rect((110),420,80,50), tick);
                if (business_quantity3 >= 700)GUI.Label(new Rect((210),420,80,50), tick);
                if (business_quantity3 >= 800)GUI.Label(new Rect((310),420,80,50), tick);
                if (business_quantity3 >= 900)GUI.Label(new Rect((410),420,80,50), tick);
                if (business_quantity3 >= 1000)GUI.Label(new Rect((510),420,80,50), tick);

                if (business_quantity4 >= 25)GUI.Label(new Rect((10),500,80,50), tick);
                if (business_quantity4 >= 50)GUI.Label(new Rect((110),500,80,50), tick);
                if (business_quantity4 >= 100)GUI.Label(new Rect((210),500,80,50), tick);
                if (business_quantity4 >= 200)GUI.Label(new Rect((310),500,80,50), tick);
                if (business_quantity4 >= 300)GUI.Label(new Rect((410),500,80,50), tick);
                if (business_quantity4 >= 400)GUI.Label(new Rect((510),500,80,50), tick);
                if (business_quantity4 >= 500)GUI.Label(new Rect((10),580,80,50), tick);
                if (business_quantity4 >= 600)GUI.Label(new Rect((110),580,80,50), tick);
                if (business_quantity4 >= 700)GUI.Label(new Rect((210),580,80,50), tick);
                if (business_quantity4 >= 800)GUI.Label(new Rect((310),580,80,50), tick);
                if (business_quantity4 >= 900)GUI.Label(new Rect((410),580,80,50), tick);
                if (business_quantity4 >= 1000)GUI.Label(new Rect((510),580,80,50), tick);

                if (business_quantity5 >= 25)GUI.Label(new Rect((10),660,80,50), tick);
                if (business_quantity5 >= 50)GUI.Label(new Rect((110),660,80,50), tick);
                if (business_quantity5 >= 100)GUI.Label(new Rect((210),660,80,50), tick);
                if (business_quantity5 >= 200)GUI.Label(new Rect((310),660,80,50), tick);
                if (business_quantity5 >= 300)GUI.Label(new Rect((410),660,80,50), tick);
                if (business_quantity5 >= 400)GUI.Label(new Rect((510),660,80,50), tick);
                if (business_quantity5 >= 500)GUI.Label(new Rect((10),740,80,50), tick);
                if (business_quantity5 >= 600)GUI.Label(new Rect((110),740,80,50), tick);
                if (business_quantity5 >= 700)GUI.Label(new Rect((210),740,80,50), tick);
                if (business_quantity5 >= 800)GUI.Label(new Rect((310),740,80,50), tick);
                if (business_quantity5 >= 900)GUI.Label(new Rect((410),740,80,50), tick);
                if (business_quantity5 >= 1000)GUI.Label(new Rect((510),740,80,50), tick);

                // All-business ticks require every quantity to reach the threshold. Example:
                // quantities 30, 30, 30, 30 and 20 show no tick at 25.
                if (business_quantity1 >= 25 && business_quantity2 >= 25 && business_quantity3 >= 25 && business_quantity4 >= 25 && business_quantity5 >= 25)GUI.Label(new Rect((10),820,80,50), tick);
                if (business_quantity1 >= 50 && business_quantity2 >= 50 && business_quantity3 >= 50 && business_quantity4 >= 50 && business_quantity5 >= 50)GUI.Label(new Rect((110),820,80,50), tick);
                if (business_quantity1 >= 100 && business_quantity2 >= 100 && business_quantity3 >= 100 && business_quantity4 >= 100 && business_quantity5 >= 100)GUI.Label(new Rect((210),820,80,50), tick);
                if (business_quantity1 >= 200 && business_quantity2 >= 200 && business_quantity3 >= 200 && business_quantity4 >= 200 && business_quantity5 >= 200)GUI.Label(new Rect((310),820,80,50), tick);
                if (business_quantity1 >= 300 && business_quantity2 >= 300 && business_quantity3 >= 300 && business_quantity4 >= 300 && business_quantity5 >= 300)GUI.Label(new Rect((410),820,80,50), tick);
                if (business_quantity1 >= 400 && business_quantity2 >= 400 && business_quantity3 >= 400 && business_quantity4 >= 400 && business_quantity5 >= 400)GUI.Label(new Rect((510),820,80,50), tick);
                if (business_quantity1 >= 500 && business_quantity2 >= 500 && business_quantity3 >= 500 && business_quantity4 >= 500 && business_quantity5 >= 500)GUI.Label(new Rect((10),900,80,50), tick);
                if (business_quantity1 >= 600 && business_quantity2 >= 600 && business_quantity3 >= 600 && business_quantity4 >= 600 && business_quantity5 >= 600)GUI.Label(new Rect((110),900,80,50), tick);
                if (business_quantity1 >= 700 && business_quantity2 >= 700 && business_quantity3 >= 700 && business_quantity4 >= 700 && business_quantity5 >= 700)GUI.Label(new Rect((210),900,80,50), tick);
                if (business_quantity1 >= 800 && business_quantity2 >= 800 && business_quantity3 >= 800 && business_quantity4 >= 800 && business_quantity5 >= 800)GUI.Label(new Rect((310),900,80,50), tick);
                if (business_quantity1 >= 900 && business_quantity2 >= 900 && business_quantity3 >= 900 && business_quantity4 >= 900 && business_quantity5 >= 900)GUI.Label(new Rect((410),900,80,50), tick);
                if (business_quantity1 >= 1000 && business_quantity2 >= 1000 && business_quantity3 >= 1000 && business_quantity4 >= 1000 && business_quantity5 >= 1000)GUI.Label(new Rect((510),900,80,50), tick);


				
				
			// Ends the achievement scroll view opened above.
			GUI.EndScrollView ();
			
		}

        // Soul screen: shows lifetime earnings, banked and pending soul, and leads to the two
        // reset confirmations.
        if (showgui==500)
		{
			showfront();
			
			GUI.Box(new Rect(280,40,500,200), "");
            GUI.Label(new Rect(300,50,1000,40),"<size=20>EACH SOUL GIVE YOU EXTRA 1% INCOME BONUS </size>");
            GUI.Label(new Rect(300,80,1000,40),"<size=20>Life Time Earning: "+ get_number_name(lifetimeearning,lifetimeearning_nonillion) + " </size>");
            // soulgain is the banked total; soul is what a reset would add to it.
            GUI.Label(new Rect(300,110,1000,40),"<size=20>TOTAL SOUL: "+ get_number_name(soulgain,soulgain_nonillion) + " </size>");
            GUI.Label(new Rect(300,140,1000,40),"<size=20>SOUL GAIN AFTER RESET: "+ get_number_name(soul,soul_nonillion) + " </size>");
            // Leads to the confirmation at 510 rather than resetting directly.
            if (GUI.Button(new Rect(300,180,250,30), "<color=white><size=20>RESET GAME TO GAIN SOUL</size></color>"))
			{
				showgui=510;
			}
            // Leads to the confirmation at 520, which also clears soul and lifetime earnings.
            if (GUI.Button(new Rect(570,180,150,30), "<color=white><size=20>HARD RESET</size></color>"))
			{
				showgui=520;
			}
		}
		
		// Reset confirmation: banks pending soul, clears money, levels, businesses, upgrades and
		// kills, and keeps lifetime earnings so soul can keep growing.
		if(showgui==510)
		{
			
			GUI.Box(new Rect(280,40,500,200), "");
            GUI.Label(new Rect(300,50,1000,40),"<size=20>Are you sure? Everything will be 0, but you will gain soul </size>");

			GUI.Label(new Rect(300,110,1000,40),"<size=20>TOTAL SOUL: "+ get_number_name(soulgain,soulgain_nonillion) + " </size>");
            GUI.Label(new Rect(300,140,1000,40),"<size=20>SOUL GAIN AFTER RESET: "+ get_number_name(soul,soul_nonillion) + " </size>");
            if (GUI.Button(new Rect(300,180,50,30), "<color=white><size=20>Yes</size></color>"))
			{
				// Banks the pending gain before anything else is reset, so later steps like
				// initmonster already use the new bonus.
				soulgain=soulgain+soul;
				// On the flagged tier this clamps lifetime earnings to 200000000, i.e. 2*10^38 at
				// full size.
				if(lifetimeearning_nonillion==1 && lifetimeearning>200000000)
					lifetimeearning=200000000;
				// Caps banked soul at 7*10^13, which caps the 1+soulgain/100 bonus at about
				// 7*10^11.
				if(soulgain>(70000000000000))
					soulgain=70000000000000;
				
				// Money and both flags return to the plain tier at zero.
				money=0;
				money_nonillion=0;
				upgrade_damage_cost_nonillion=0;
				cps=0;
				cps_nonillion=0;
				// Damage and range restart at level 0, which init_upgrade_damage and
				// init_upgrade_range turn into damage 1 (cost 10) and range 4.5 (cost 15); slime
				// restarts at level 1, i.e. 0 shots per second.
				upgrade_damage_level=0;
				upgrade_range_level=0;
				upgrade_slime_level=1;
				business_quantity1=0;
				business_quantity2=0;
				business_quantity3=0;
				business_quantity4=0;
				business_quantity5=0;
				
				// Clears every bought upgrade so init_business_profit rebuilds the upgrade
				// multipliers as 1.
				for (int i = 0; i < upgrademaxsize; ++i)
				{
					upgrade[i]=0;
				}
				
				// Costs go back to the bases at quantity 0.
				init_business_cost(1,0);
				init_business_cost(2,0);
				init_business_cost(3,0);
				init_business_cost(4,0);
				init_business_cost(5,0);
				
				// These flags are also cleared by init_business_cost when it restarts from the
				// base cost.
				business_cost_nonillion1=0;
				business_cost_nonillion2=0;
				business_cost_nonillion3=0;
				business_cost_nonillion4=0;
				business_cost_nonillion5=0;
				
				// With all quantities at zero every profit becomes 0, so the next tick's cps is 0.
				init_business_profit();
				monster_level=1;
				// Respawns level 1, with worth recomputed from the just-raised soulgain.
				initmonster(monster_level);
				
				
				// Must run after initmonster: initmonster computed scalerange from the old range,
				// so it is rebuilt on the following lines.
				init_upgrade_damage(upgrade_damage_level);
				init_upgrade_range(upgrade_range_level);
				scalerange=range*Mathf.Pow(0.9f,monster_level);
				init_upgrade_slime(upgrade_slime_level);
				
				// Back to single-unit buying to match the costs just rebuilt.
				buymulti=1;
				
                // Clears the same 0 to 30 kill slots that savegame stores, which hides the
                // next-level button again.
                for (int i = 0; i <= 30; ++i)
                    monster_kill[i] = 0;
                // Returns to the soul screen, where the next tick shows the updated pending soul.
                showgui = 500;


            }
            if (GUI.Button(new Rect(370,180,50,30), "<color=white><size=20>No</size></color>"))
			{
				showgui=500;
			}
		}
		
		// Hard reset confirmation: same as 510 but without banking soul, and it also zeroes
		// lifetime earnings and soulgain.
		if(showgui==520)
		{
			
			GUI.Box(new Rect(280,40,500,200), "");
            GUI.Label(new Rect(300,50,1000,40),"<size=20>Are you sure? Everything will be 0, Soul will also be 0 </size>");
			
            if (GUI.Button(new Rect(300,180,50,30), "<color=white><size=20>Yes</size></color>"))
			{
				// With lifetime earnings at 0, the next tick computes soul = 150*sqrt(0) = 0.
				lifetimeearning=0;
				lifetimeearning_nonillion=0;
				money=0;
				money_nonillion=0;
				// Clearing soulgain removes the income bonus; it is zeroed before initmonster so
				// the new worth has no bonus.
				soulgain=0;
				upgrade_damage_cost_nonillion=0;
				cps=0;
				cps_nonillion=0;
				upgrade_damage_level=0;
				upgrade_range_level=0;
				upgrade_slime_level=1;
				business_quantity1=0;
				business_quantity2=0;
				business_quantity3=0;
				business_quantity4=0;
				business_quantity5=0;
				
				for (int i = 0; i < upgrademaxsize; ++i)
				{
					upgrade[i]=0;
				}
				
				init_business_cost(1,0);
				init_business_cost(2,0);
				init_business_cost(3,0);
				init_business_cost(4,0);
				init_business_cost(5,0);
				
				business_cost_nonillion1=0;
				business_cost_nonillion2=0;
				business_cost_nonillion3=0;
				business_cost_nonillion4=0;
				business_cost_nonillion5=0;
				
				// Profits rebuild to 0 since all quantities are 0.
				init_business_profit();
				monster_level=1;
				initmonster(monster_level);
				
				
				init_upgrade_damage(upgrade_damage_level);
				init_upgrade_range(upgrade_range_level);
				// Recomputed after init_upgrade_range for the same reason as in the normal reset.
				scalerange=range*Mathf.Pow(0.9f,monster_level);
				init_upgrade_slime(upgrade_slime_level);
				
				buymulti=1;
				
				// Clears the saved kill range 0 to 30.
				for (int i = 0; i <= 30; ++i)
				{
					monster_kill[i]=0;
				}
				showgui=500;
				
			}
            if (GUI.Button(new Rect(370,180,50,30), "<color=white><size=20>No</size></color>"))
			{
				showgui=500;
			}
		}
		
		
		
		
		
		// Gem screen: spend a gem for an hour of income, or leave to other scenes to get more
		// gems.
		if(showgui==600)
		{
			showfront();

			GUI.Box(new Rect(280,40,500,200), "");
			GUI.Label(new Rect(300,45,1000,40), gemspic);
            GUI.Label(new Rect(350,50,1000,40),"<size=20>: "+ gems + " </size>");
			
			GUI.Label(new Rect(300,100,1000,40),"<size=20>EACH GEMS LET YOU TIME WARP 1 HOUR</size>");
            GUI.Label(new Rect(300,110,1000,40),"<size=20></size>");
            GUI.Label(new Rect(300,140,1000,40),"<size=20> </size>");
            if (GUI.Button(new Rect(300,140,200,30), "<color=white><size=20>TIME WARP 1 HOUR</size></color>"))
			{
				// Nothing happens without a gem.
				if(gems>0)
				{
					gems=gems-1;
					// Exactly one of these three branches applies. Same tier: cps 50 adds 50*3600
					// = 180000. Money unflagged and cps flagged at 2: adds 7.2*10^33, which the
					// next tick scales down to 7200 flagged.
					if(money_nonillion==cps_nonillion)
					{
						money=money+(cps*3600);
					}
					if(money_nonillion>cps_nonillion)
					{
						money=money+((cps*3600)/(Mathf.Pow(10,30)));
					}
					if(money_nonillion<cps_nonillion)
					{
						money=money+((cps*3600)*(Mathf.Pow(10,30)));
					}
					// Lifetime earnings get the same hour of income with the same tier rules, so
					// soul grows with it.
					if(lifetimeearning_nonillion==cps_nonillion)
						lifetimeearning=lifetimeearning+(cps*3600);
					if(lifetimeearning_nonillion>cps_nonillion)
						lifetimeearning=lifetimeearning+((cps*3600)/(Mathf.Pow(10,30)));
					if(lifetimeearning_nonillion<cps_nonillion)
						lifetimeearning=lifetimeearning+((cps*3600)*(Mathf.Pow(10,30)));
					// Saves at once so the spent gem and the added money persist together.
					savegame();
				}
			}

            // Saves before switching scenes, so the state loadgame reads back includes everything
            // up to this click.
            if (GUI.Button(new Rect(300,180,150,30), "<color=white><size=20>BUY GEMS</size></color>"))
			{
				savegame();
                Application.LoadLevel(1);
            }
            // Same save-then-switch pattern, to scene 2.
            if (GUI.Button(new Rect(500,180,150,30), "<color=white><size=20>EARN GEMS</size></color>"))
			{
				savegame();
                Application.LoadLevel(2);
            }
		}
		
		// Time-warp screen opened from the damage screen; same warp button as screen 600, with one
		// extra button.
		if(showgui==700)
		{
			showfront();

			GUI.Box(new Rect(280,40,500,200), "");
			GUI.Label(new Rect(300,45,1000,40), gemspic);
            GUI.Label(new Rect(350,50,1000,40),"<size=20>: "+ gems + " </size>");
			
			GUI.Label(new Rect(300,100,1000,40),"<size=20>EACH GEMS LET YOU TIME WARP 1 HOUR</size>");
             GUI.Label(new Rect(300,110,1000,40),"<size=20></size>");
            GUI.Label(new Rect(300,140,1000,40),"<size=20> </size>");
            // Same gem spending and tier conversion as on screen 600.
            if (GUI.Button(new Rect(300,140,200,30), "<color=white><size=20>TIME WARP 1 HOUR</size></color>"))
			{
				if(gems>0)
				{
					gems=gems-1;
					if(money_nonillion==cps_nonillion)
					{
						money=money+(cps*3600);
					}
					if(money_nonillion>cps_nonillion)
					{
						money=money+((cps*3600)/(Mathf.Pow(10,30)));
					}
					if(money_nonillion<cps_nonillion)
					{
						money=money+((cps*3600)*(Mathf.Pow(10,30)));
					}
					if(lifetimeearning_nonillion==cps_nonillion)
						lifetimeearning=lifetimeearning+(cps*3600);
					if(lifetimeearning_nonillion>cps_nonillion)
						lifetimeearning=lifetimeearning+((cps*3600)/(Mathf.Pow(10,30)));
					if(lifetimeearning_nonillion<cps_nonillion)
						lifetimeearning=lifetimeearning+((cps*3600)*(Mathf.Pow(10,30)));
					savegame();
				}
			}
	
            // Saves and then loads scene 1.
            if (GUI.Button(new Rect(300,180,150,30), "<color=white><size=20>EARN GEMS</size></color>"))
			{
				savegame();
                Application.LoadLevel(1);
            }
		}
			
        
    }


	/// <summary>
	/// Sets damage to 1.15^level and its next cost to 10*1.2^level. Level 1 gives 1.15 and 12;
	/// level 2 gives 1.3225 and 14.4. The cost first passes 10^30 at level 367 and is then stored
	/// scaled with the flag set.
	/// </summary>
	public virtual void init_upgrade_damage (int mylevel) {
		damage=Mathf.Pow(1.15f,mylevel);

        upgrade_damage_cost = 10 * (Mathf.Pow(1.2f, mylevel));
        if (Mathf.Log10(upgrade_damage_cost) > 30) {
            upgrade_damage_cost = upgrade_damage_cost/(Mathf.Pow(10, 30));
			upgrade_damage_cost_nonillion=1;
		}
	}

    /// <summary>
    /// Range is 4.5*1.15^level and its next cost 15*8^level. Level 1 gives 5.175 and 120; level 0
    /// gives 4.5 and 15. Neither reaches 10^30 below the cap of 25.
    /// </summary>
    public virtual void init_upgrade_range (int mylevel) {
        range = 4.5f * (Mathf.Pow(1.15f, mylevel));
        upgrade_range_cost = 15 * (Mathf.Pow(8, mylevel));
	}

    /// <summary>
    /// Shots per second grow linearly, 0.3 per level above 1: level 1 gives 0, level 2 gives 0.3.
    /// The cost is 10*4^level, so level 1 costs 40 and level 2 costs 160.
    /// </summary>
    public virtual void init_upgrade_slime (int mylevel) {
        slime = mylevel * 0.3f - 0.3f;
        upgrade_slime_cost = 10 * (Mathf.Pow(4, mylevel));
	}

    /// <summary>
    /// Rebuilds one business's single-unit cost from its base, multiplying by 1.07 once per owned
    /// unit and clearing its flag first. Unknown type numbers change nothing.
    /// </summary>
    public virtual void init_business_cost (int mytype, int myquantity) {
		if(mytype==1)
		{
			// Base 100 with two owned gives 100*1.07*1.07 = 114.49. The loop is checked every
			// step, so business 1 crosses 10^30 at the 953rd step.
			business_cost1=100;
			business_cost_nonillion1=0;
			for(int i=0;i<myquantity;i++)
			{
				business_cost1=business_cost1*1.07f;
				// After scaling, later multiplications continue on the scaled value, and the check
				// only triggers again near 10^60.
				if (Mathf.Log10(business_cost1) > 30) {
					business_cost1 = business_cost1 / (Mathf.Pow(10, 30));
					business_cost_nonillion1=1;
				}
			}
		}
		else if(mytype==2)
		{
			// Each base is seven times the previous one: 700, 4900, 34300, 240100.
			business_cost2=700;
			business_cost_nonillion2=0;
			for(int i=0;i<myquantity;i++)
			{
				business_cost2=business_cost2*1.07f;
				if (Mathf.Log10(business_cost2) > 30) {
					business_cost2 = business_cost2 / (Mathf.Pow(10, 30));
					business_cost_nonillion2=1;
				}
			}
		}
		else if(mytype==3)
		{
			business_cost3=4900;
			business_cost_nonillion3=0;
			for(int i=0;i<myquantity;i++)
			{
				business_cost3=business_cost3*1.07f;
				if (Mathf.Log10(business_cost3) > 30) {
					business_cost3 = business_cost3 / (Mathf.Pow(10, 30));
					business_cost_nonillion3=1;
				}
			}
		}

		else if(mytype==4)
		{
			business_cost4=34300;
			business_cost_nonillion4=0;
			for(int i=0;i<myquantity;i++)
			{
				business_cost4=business_cost4*1.07f;
				if (Mathf.Log10(business_cost4) > 30) {
					business_cost4 = business_cost4 / (Mathf.Pow(10, 30));
					business_cost_nonillion4=1;
				}
			}
		}

		else if(mytype==5)
		{
			// The largest base reaches 10^30 soonest, at the 838th unit.
			business_cost5=240100;
			business_cost_nonillion5=0;
			for(int i=0;i<myquantity;i++)
			{
				business_cost5=business_cost5*1.07f;
				if (Mathf.Log10(business_cost5) > 30) {
					business_cost5 = business_cost5 / (Mathf.Pow(10, 30));
					business_cost_nonillion5=1;
				}
			}
		}
	}
	
    /// <summary>
    /// Rebuilds the five profits from quantity, base rate, upgrade and achievement multipliers and
    /// the soul bonus. It resets the profit flags and sets them again only where a profit passes
    /// 10^30.
    /// </summary>
    public virtual void init_business_profit () {

		// Both checks must run first, since the products below read the multipliers they rebuild.
		init_upgrade_multi_check();
		init_achievement_multi_check();
		// Example: 30 units of business 1, no upgrades and 50 soul give 1*30*1*3*1*1.5 = 135 per
		// second; the 3 comes from reaching 25 units. The leading float makes the whole product
		// float, so the integer multipliers do not overflow int.
		business_profit1=1f*business_quantity1*upgrade_business_multi1*(achievement_business_multi1)*(achievement_business_multiall)*(1+soulgain/100);
		business_profit2=7f*business_quantity2*upgrade_business_multi2*(achievement_business_multi2)*(achievement_business_multiall)*(1+soulgain/100);
		business_profit3=49f*business_quantity3*upgrade_business_multi3*(achievement_business_multi3)*(achievement_business_multiall)*(1+soulgain/100);
		business_profit4=343f*business_quantity4*upgrade_business_multi4*(achievement_business_multi4)*(achievement_business_multiall)*(1+soulgain/100);
		business_profit5=2401f*business_quantity5*upgrade_business_multi5*(achievement_business_multi5)*(achievement_business_multiall)*(1+soulgain/100);
		// Cleared first so a profit that fell back below 10^30, e.g. after a reset, returns to the
		// plain tier.
		business_profit_nonillion1=0;
		business_profit_nonillion2=0;
		business_profit_nonillion3=0;
		business_profit_nonillion4=0;
		business_profit_nonillion5=0;

        // Example: a raw profit of 4*10^31 becomes 40 with the flag set, and Update's existing
        // adjustment lines it up with the other profits.
        if (Mathf.Log10(business_profit1) > 30) {
            business_profit1 = business_profit1 / (Mathf.Pow(10, 30));
			business_profit_nonillion1=1;
		}
        if (Mathf.Log10(business_profit2) > 30) {
            business_profit2 = business_profit2 / (Mathf.Pow(10, 30));
			business_profit_nonillion2=1;
		}
        if (Mathf.Log10(business_profit3) > 30) {
            business_profit3 = business_profit3 / (Mathf.Pow(10, 30));
			business_profit_nonillion3=1;
		}
        if (Mathf.Log10(business_profit4) > 30) {
            business_profit4 = business_profit4 / (Mathf.Pow(10, 30));
			business_profit_nonillion4=1;
		}
        if (Mathf.Log10(business_profit5) > 30) {
            business_profit5 = business_profit5 / (Mathf.Pow(10, 30));
			business_profit_nonillion5=1;
		}
	}
	
    /// <summary>
    /// Replaces the current monster with the one for the given level, then sets health, worth,
    /// distance and scalerange, and rescales source and target. Levels outside 1 to 30 match no
    /// branch and keep the old model, but the stats are still recomputed.
    /// </summary>
    public virtual void initmonster (int mylevel) {
		if(mylevel==1)
		{
			// The name is stored by level so showfront can show monster_name[monster_level].
			monster_name[1] = "  Yellow Cat";
            // Destroys the previous instance before spawning, so only one monster model exists.
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            // Each branch spawns at x near 6 facing -90 degrees about y; height and scale are
            // tuned per model.
            newanimal = (Transform) Instantiate(cat,new Vector3(6,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			
			
			// Copied into target's scale at the end of this method.
			targetx=2;
			targety=1;
			targetz=1;
			newanimal.transform.localScale=new Vector3(2,2,2);
			// Each level's tint is fixed in its branch.
			newanimal.renderer.material.color=new Color(0.9375f,0.8984375f,0.546875f);
			
		}
		else if(mylevel==2)
		{
			monster_name[2] = "  Brown Dog";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            newanimal = (Transform) Instantiate(dog,new Vector3(5.5f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			
			targetx=2;
			targety=1;
			targetz=1;
			newanimal.transform.localScale=new Vector3(0.03f,0.03f,0.03f);
			newanimal.renderer.material.color=new Color(0.71875f,0.5234375f,0.04296875f);
		}
		else if(mylevel==3)
		{
			monster_name[3] = "  Brown Rabbit";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=1;
			targety=1;
			targetz=1;
            // For levels like this one that set target sizes before Instantiate, the order makes
            // no difference, since target is only rescaled at the end.
            newanimal = (Transform) Instantiate(rabbit,new Vector3(5.7f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			newanimal.renderer.material.color=new Color(0.71875f,0.5234375f,0.04296875f);
		}
		else if(mylevel==4)
		{
			monster_name[4] = "  Pink Pig";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=1.7f;
			targety=2;
			targetz=1;
            newanimal = (Transform) Instantiate(pig,new Vector3(5.5f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			newanimal.renderer.material.color=new Color(0.9375f,0.5f,0.5f);
		}
		else if(mylevel==5)
		{
			monster_name[5] = "  Brown Cow";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=2;
			targety=3;
			targetz=1;
            newanimal = (Transform) Instantiate(cow,new Vector3(5.7f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
            newanimal.transform.localScale = new Vector3(0.03f, 0.03f, 0.03f);
			newanimal.renderer.material.color=new Color(0.71875f,0.5234375f,0.04296875f);
		}

		else if(mylevel==6)
		{
			monster_name[6] = "  Grey Elephant";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=3;
			targety=4;
			targetz=1;
            newanimal = (Transform) Instantiate(elephant,new Vector3(6,0f,-1.5f),Quaternion.Euler(0,-90,0));
			newanimal.renderer.material.color=new Color(0.5f,0.5f,0.5f);
		}

		else if(mylevel==7)
		{
			monster_name[7] = "  Brown Bear";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=1;
			targety=6;
			targetz=1;
            // This model is spawned with an extra -90 degree turn about x.
            newanimal = (Transform) Instantiate(bear, new Vector3(5.9f, 1.2f, -1.5f), Quaternion.Euler(-90, -90, 0));
        }

		else if(mylevel==8)
		{
			monster_name[8] = "  Normal Girl";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=0.5f;
			targety=4;
			targetz=0.5f;
            newanimal = (Transform) Instantiate(girl,new Vector3(5.8f,1.3f,-1.5f),Quaternion.Euler(0,-90,0));
		}

		else if(mylevel==9)
		{
			monster_name[9] = "  Normal Guy";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=0.5f;
			targety=3;
			targetz=0.5f;
            newanimal = (Transform) Instantiate(boy,new Vector3(5.8f,2.3f,-1.5f),Quaternion.Euler(0,-90,0));
		}

		else if(mylevel==10)
		{
			monster_name[10] = "  Normal Soldier";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=0.8f;
			targety=3;
			targetz=0.8f;
            newanimal = (Transform) Instantiate(soldier,new Vector3(6,2f,-1.5f),Quaternion.Euler(0,-90,0));
		}
		
		
		else if(mylevel==11)
		{
			// Levels 11 to 17 reuse the prefabs of levels 1 to 7 with other names, colours or
			// target sizes; their health and worth differ only through the level.
			monster_name[11] = "  Giant Cat";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            newanimal = (Transform) Instantiate(cat,new Vector3(6,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			
			
			targetx=2;
			targety=1;
			targetz=1;
			newanimal.transform.localScale=new Vector3(2,2,2);
			newanimal.renderer.material.color=new Color(0.078125f,0.078125f,0.15625f);
			
		}
		else if(mylevel==12)
		{
			monster_name[12] = "Giant Fire Dog";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            newanimal = (Transform) Instantiate(dog,new Vector3(5.5f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			
			targetx=2;
			targety=1;
			targetz=1;
			newanimal.transform.localScale=new Vector3(0.03f,0.03f,0.03f);
			newanimal.renderer.material.color=new Color(0.99609375f,0.1328125f,0.04296875f);
		}
		else if(mylevel==13)
		{
			monster_name[13] = "  Mutant Rabbit";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=1;
			targety=1;
			targetz=1;
            newanimal = (Transform) Instantiate(rabbit,new Vector3(5.7f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			newanimal.renderer.material.color=new Color(0.0f,0.5f,0.0f);
		}
		else if(mylevel==14)
		{
			monster_name[14] = "  Giant Pig";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=2;
			targety=2;
			targetz=1;
            newanimal = (Transform) Instantiate(pig,new Vector3(5.5f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
			newanimal.renderer.material.color=new Color(0.5f,0.0f,0.0f);
		}
        else if (mylevel == 15)
		{
			monster_name[15] = "  Giant Cow";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=2;
			targety=3;
			targetz=1;
            newanimal = (Transform) Instantiate(cow,new Vector3(5.7f,0.3f,-1.5f),Quaternion.Euler(0,-90,0));
            newanimal.transform.localScale = new Vector3(0.03f, 0.03f, 0.03f);
			newanimal.renderer.material.color=new Color(0.99609375f,0.83984375f,0.0f);
		}

        else if (mylevel == 16)
		{
			monster_name[16] = "  Giant Elephant";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=3;
			targety=4;
			targetz=1;
            newanimal = (Transform) Instantiate(elephant,new Vector3(6,0f,-1.5f),Quaternion.Euler(0,-90,0));
			newanimal.renderer.material.color=new Color(0.5f,0.5f,0.5f);
		}

        else if (mylevel == 17)
		{
			monster_name[17] = "  Giant Bear";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
			targetx=1;
			targety=6;
			targetz=1;
            newanimal = (Transform) Instantiate(bear, new Vector3(5.9f, 1.2f, -1.5f), Quaternion.Euler(-90, -90, 0));
        }

        else if (mylevel == 18)
        {
            // Levels 18 to 22 all spawn the car prefab at scale 0.9; the later ones recolour its
            // second material.
            monster_name[18] = "  Yellow Car";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 3;
            targety = 1.2f;
            targetz = 1;
            newanimal = (Transform) Instantiate(car, new Vector3(5.9f, 0.5f, -1.5f), Quaternion.Euler(-90, 150, 0));
			newanimal.transform.localScale=new Vector3(0.9f,0.9f,0.9f);
        }

        else if (mylevel == 19)
        {
            monster_name[19] = "  Red Car";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 3;
            targety = 1.2f;
            targetz = 1;
            newanimal = (Transform) Instantiate(car, new Vector3(5.9f, 0.5f, -1.5f), Quaternion.Euler(-90, 150, 0));
            newanimal.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            // Only the material at index 1 is recoloured, so the rest of the model keeps its
            // prefab colours.
            newanimal.renderer.materials[1].color = Color.red;

        }

        else if (mylevel == 20)
        {
            monster_name[20] = "  Blue Car";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 3;
            targety = 1.2f;
            targetz = 1;
            newanimal = (Transform) Instantiate(car, new Vector3(5.9f, 0.5f, -1.5f), Quaternion.Euler(-90, 150, 0));
            newanimal.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            newanimal.renderer.materials[1].color = Color.blue;
        }

        else if (mylevel == 21)
        {
            monster_name[21] = "  Green Car";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 3;
            targety = 1.2f;
            targetz = 1;
            newanimal = (Transform) Instantiate(car, new Vector3(5.9f, 0.5f, -1.5f), Quaternion.Euler(-90, 150, 0));
            newanimal.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            newanimal.renderer.materials[1].color = Color.green;
        }

        else if (mylevel == 22)
        {
            monster_name[22] = "  Cyan Car";
            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 3;
            targety = 1.2f;
            targetz = 1;
            newanimal = (Transform) Instantiate(car, new Vector3(5.9f, 0.5f, -1.5f), Quaternion.Euler(-90, 150, 0));
            newanimal.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            newanimal.renderer.materials[1].color = Color.cyan;
        }

        else if (mylevel == 23) {
            // Levels 23 to 25 reuse house1 at scale 0.7, with level 24 and 25 tinted yellow and
            // green.
            monster_name[23] = "  White House";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 1.3f;
            targety = 1.3f;
            targetz = 1.3f;
            newanimal = (Transform) Instantiate(house1, new Vector3(6, 0.5f, -1.5f), Quaternion.Euler(-90, -90, 0));
			newanimal.transform.localScale=new Vector3(0.7f,0.7f,0.7f);

        }

        else if (mylevel == 24) {
            monster_name[24] = "  Yellow House";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 1.3f;
            targety = 1.3f;
            targetz = 1.3f;
            newanimal = (Transform) Instantiate(house1, new Vector3(6, 0.5f, -1.5f), Quaternion.Euler(-90, -90, 0));
			newanimal.transform.localScale=new Vector3(0.7f,0.7f,0.7f);
			newanimal.renderer.material.color=Color.yellow;

        }

        else if (mylevel == 25) {
            monster_name[25] = "  Green House";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 1.3f;
            targety = 1.3f;
            targetz = 1.3f;
			
            newanimal = (Transform) Instantiate(house1, new Vector3(6, 0.5f, -1.5f), Quaternion.Euler(-90, -90, 0));
			newanimal.transform.localScale=new Vector3(0.7f,0.7f,0.7f);
			newanimal.renderer.material.color=Color.green;

        }

        else if (mylevel == 26) {
            // Levels 26 to 30 each use their own house prefab, with individual heights, rotations
            // and scales.
            monster_name[26] = "  Restaurant";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 1.3f;
            targety = 1.3f;
            targetz = 1.3f;
            newanimal = (Transform) Instantiate(house2, new Vector3(6, 1.6f, -1.5f), Quaternion.Euler(0, 180, 0));
            newanimal.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);


        }

        else if (mylevel == 27)
        {
            monster_name[27] = "  Night Club";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 2;
            targety = 3;
            targetz = 1.5f;
            newanimal = (Transform) Instantiate(house3, new Vector3(6, 2, -1.5f), Quaternion.Euler(-90, 180, 0));
            newanimal.transform.localScale = new Vector3(1, 1,0.3f);


        }

        else if (mylevel == 28)
        {
            monster_name[28] = "  Car Shop";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 2;
            targety = 3;
            targetz = 1.5f;
            newanimal = (Transform) Instantiate(house4, new Vector3(6, 1, -1.5f), Quaternion.Euler(0, -90, 0));
            newanimal.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);


        }

        else if (mylevel == 29)
        {
            monster_name[29] = "  Ship shop";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 2;
            targety = 3;
            targetz = 1.5f;
            newanimal = (Transform) Instantiate(house5, new Vector3(6, 1, -1.5f), Quaternion.Euler(0, -90, 0));
            newanimal.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);


        }

        else if (mylevel == 30)
        {
            monster_name[30] = "  Jet Shop";

            if (newanimal)
                Destroy(newanimal.gameObject);
            
            targetx = 2;
            targety = 3;
            targetz = 1.5f;
            newanimal = (Transform) Instantiate(house6, new Vector3(6, 1, -1.5f), Quaternion.Euler(0, -90, 0));
            newanimal.transform.localScale = new Vector3(0.5f,0.5f, 0.5f);


        }


        // Health is 8^level: level 3 has 512. Even level 30, about 1.24*10^27, stays below 10^30.
        monster_health = 1;
		// Worth is 0.25*(1+soulgain/100)*8^level: level 3 with no soul is 128, and with 100 soul
		// 256.
		monster_worth = 0.25f*(1+soulgain/100);
		// Worth restarts on the plain tier; the loop flags it only if the soul bonus pushes it
		// past 10^30.
		monster_worth_nonillion=0;
		for(int i=0;i<mylevel;i++)
		{
			monster_health=monster_health*8;
			monster_worth=monster_worth*8;
			// Checked after every multiplication, so a flagged value keeps growing on the scaled
			// tier for the remaining steps.
			if(Mathf.Log10(monster_health)>30)
			{
				monster_health=monster_health/(Mathf.Pow(10,30));
				monster_health_nonillion=1;
			}
			if(Mathf.Log10(monster_worth)>30)
			{
				monster_worth=monster_worth/(Mathf.Pow(10,30));
				monster_worth_nonillion=1;
			}
		}
		// Level 1 gives 5.75 m, and each level adds 15%.
		monster_distance=5*Mathf.Pow(1.15f,mylevel);
		
		
		// Each level shortens bullet throw by 10%: with range 5.175, level 1 gives about 4.66 and
		// level 2 about 4.19.
		scalerange=range*Mathf.Pow(0.9f,mylevel);
		

        // Shrinks source 5% per level: level 2 gives x and z 0.9025 and y 2.7075. The Vector3 copy
        // is needed because localScale cannot be changed one component at a time.
        Vector3 temp= source.transform.localScale;
		temp.x=Mathf.Pow(0.95f,mylevel);
		source.transform.localScale=temp;
		
		temp=source.transform.localScale;
		temp.y=3*Mathf.Pow(0.95f,mylevel);
		source.transform.localScale=temp;
		
		temp=source.transform.localScale;
		temp.z=Mathf.Pow(0.95f,mylevel);
		source.transform.localScale=temp;
		
		
		// Applies this level's targetx, targety and targetz to target, one component at a time.
		temp=target.transform.localScale;
		temp.x=targetx;
		target.transform.localScale=temp;
		
		temp=target.transform.localScale;
		temp.y=targety;
		target.transform.localScale=temp;
		
		temp=target.transform.localScale;
		temp.z=targetz;
		target.transform.localScale=temp;
		
	}

    /// <summary>
    /// Applies one hit of damage to the current monster. On a kill it counts the kill, pays its
    /// worth into money and lifetime earnings on matching tiers, lays the model down and sets
    /// monster_down so Update respawns it.
    /// </summary>
    public virtual void monster_gethit () {
		// Once down, further hits are ignored until the respawn clears the flag.
		if(monster_down==0)
		{
			// Example: health 8 with damage 1.15 needs 7 hits, since 6 hits leave 1.1.
			monster_health=monster_health-damage;
			if(monster_health<=0)
			{
				// A first kill on a level makes showfront show the button to the next level.
				monster_kill[monster_level]=monster_kill[monster_level]+1;
				// Same tier rule as income: worth is divided by 10^30 for flagged money and
				// multiplied by 10^30 when only the worth is flagged.
				if(money_nonillion==monster_worth_nonillion)
					money=money+monster_worth;
				else if(money_nonillion>monster_worth_nonillion)
					money=money+(monster_worth/(Mathf.Pow(10,30)));
				else
					money=money+(monster_worth*(Mathf.Pow(10,30)));
				if(lifetimeearning_nonillion==monster_worth_nonillion)
					lifetimeearning=lifetimeearning+monster_worth;
				else if(lifetimeearning_nonillion>monster_worth_nonillion)
					lifetimeearning=lifetimeearning+(monster_worth/(Mathf.Pow(10,30)));
				else
					lifetimeearning=lifetimeearning+(monster_worth*(Mathf.Pow(10,30)));

                // Rotates the model onto its side as the kill pose shown until the respawn.
                newanimal.transform.rotation = Quaternion.Euler(0, -90, -90);


                // The two person models at levels 9 and 10 spawn raised off the ground, so they
                // are dropped to y 0 when they fall.
                if (monster_level == 9 || monster_level == 10)
                {
                    Vector3 temp = newanimal.transform.position;
                    temp.y = 0;
                    newanimal.transform.position = temp;
                }

				// Blocks more hits and tells Update's next tick to spawn a new monster.
				monster_down=1;
			}
		}
	}

    /// <summary>
    /// Formats a tiered amount with two decimals and a name for its power of a thousand, using the
    /// flag to choose between the two name tables. A flag other than 0 or 1 returns null.
    /// </summary>
    public virtual string get_number_name (float input, int noni) {
		string output = null;
		// Log10 picks the name band. Zero gives negative infinity and falls into the first branch,
		// so 0 prints as "0.00".
		float test = Mathf.Log10 (input);

		if (noni == 0) {
            // Tier 0 examples: 950 prints "950.00"; 2.5*10^7 has log 7.4 and prints "25.00
            // Million".
            if (test < 6)
                output = input.ToString ("N2");
            else if (test >= 6 && test < 9)
                output = (input / (Mathf.Pow(10, 6))).ToString("N2") + " Million";
            else if (test >= 9 && test < 12)
                output = (input / (Mathf.Pow(10, 9))).ToString("N2") + " Billion";
            else if (test >= 12 && test < 15)
                output = (input / (Mathf.Pow(10, 12))).ToString("N2") + " Trillion";
            else if (test >= 15 && test < 18)
                output = (input / (Mathf.Pow(10, 15))).ToString("N2") + " Quadrillion";
            else if (test >= 18 && test < 21)
                output = (input / (Mathf.Pow(10, 18))).ToString("N2") + " Quintillion";
            else if (test >= 21 && test < 24)
                output = (input / (Mathf.Pow(10, 21))).ToString("N2") + " Sextillion";
            else if (test >= 24 && test < 27)
                output = (input / (Mathf.Pow(10, 24))).ToString("N2") + " Septillion";
            else if (test >= 27 && test < 30)
                output = (input / (Mathf.Pow(10, 27))).ToString("N2") + " Octtillion";
            else
                output = (input / (Mathf.Pow(10, 30))).ToString("N2") + " Nonillion";

        } else if (noni == 1) {
            // Tier 1 starts at Nonillion because the stored value is already divided by 10^30:
            // 1500 prints "1.50 Decillion".
            if (test < 3)
                output = input.ToString("N2") + " Nonillion";
            else if (test >= 3 && test < 6)
                output = (input / (Mathf.Pow(10, 3))).ToString("N2") + " Decillion";
            else if (test >= 6 && test < 9)
                output = (input / (Mathf.Pow(10, 6))).ToString("N2") + " Undecillion";
            else if (test >= 9 && test < 12)
                output = (input / (Mathf.Pow(10, 9))).ToString("N2") + " Duodecillion";
            else if (test >= 12 && test < 15)
                output = (input / (Mathf.Pow(10, 12))).ToString("N2") + " Tredecillion";
            else if (test >= 15 && test < 18)
                output = (input / (Mathf.Pow(10, 15))).ToString("N2") + " Quattuordecillion";
            else if (test >= 18 && test < 21)
                output = (input / (Mathf.Pow(10, 18))).ToString("N2") + " Quindecillion";
            else if (test >= 21 && test < 24)
                output = (input / (Mathf.Pow(10, 21))).ToString("N2") + " Sexdecillion";
            else if (test >= 24 && test < 27)
                output = (input / (Mathf.Pow(10, 24))).ToString("N2") + " Septdecillion";
            else if (test >= 27 && test < 30)
                output = (input / (Mathf.Pow(10, 27))).ToString("N2") + " Octodecillion";
            else
                output = (input / (Mathf.Pow(10, 30))).ToString("N2") + " Novemdecillion";
        }

            // One output string per call; callers put it straight into labels.
            return output;
	}

    /// <summary>
    /// Draws the parts shared by the tabbed screens: the mute toggle, the cps and money header, gun
    /// height buttons, level navigation, the current monster's stats and the five tab buttons.
    /// </summary>
    public virtual void showfront () {
        // The mute button gets its own skin; the main skin is restored right after it.
        GUI.skin = muteskin;
            // Each click flips music.mute.
            if (GUI.Button(new Rect(10,10,50,50), mute))
			{
				if(music.mute)
				{
					music.mute=false;
				}
				else
				{
					music.mute=true;
				}
			}
		GUI.skin = buttonSkin;
        // Header shows cps and money with their own tier flags.
        GUI.Label(new Rect(300,10,1000,40),"<size=25> "+ get_number_name(cps,cps_nonillion) + " cps</size>");
        GUI.Label(new Rect(600,10,1000,40),"<size=25>$: "+ get_number_name(money,money_nonillion) + "</size>");

        // Raises gun height by 20 up to 300; starting from 300, every value in steps of 20 stays
        // between 0 and 300.
        if (GUI.Button(new Rect(30,450,50,40), "<color=white><size=20>U</size></color>"))
		{
			if(gunheight<300)
				gunheight=gunheight+20;
		}
        // Lowers gun height by 20 while above 0, so it stops at 0.
        if (GUI.Button(new Rect(30, 500, 50, 40), "<color=white><size=20>D</size></color>"))
		{
			if(gunheight>0)
				gunheight=gunheight-20;
		}
		
        // Going back needs no kill; the previous level is respawned at full health.
        if (GUI.Button(new Rect(300,280,50,40), "<color=white><size=20><</size></color>")) {
			if(monster_level>1)
			{
				monster_level=monster_level-1;
				initmonster(monster_level);
			}
		}

        // The short-circuit means the button is not even drawn unless this level has a kill and is
        // below 30, so players unlock levels one at a time.
        if (monster_kill[monster_level] > 0 && monster_level < 30 && GUI.Button (new Rect (500, 280, 50, 40), "<color=white><size=20>></size></color>")) {
			if(monster_level<30)
			{
				monster_level=monster_level+1;
				initmonster(monster_level);
				
			}
		}

        // Shows level, name, health, distance, worth and kill count of the current monster.
        GUI.Label(new Rect(400,260,100,40),"<size=25>level " + monster_level + "</size>");

        GUI.Label(new Rect(350,290,150,40),"<size=20> "+monster_name[monster_level]+"</size>");
        // Health and worth use their tier flags; distance is printed raw.
        GUI.Label(new Rect(600,250,200,40),"<size=16>Health: "+ get_number_name(monster_health,monster_health_nonillion) + "</size>");
        GUI.Label(new Rect(600,270,200,40),"<size=16>Distance: "+ monster_distance + "m</size>");
        GUI.Label(new Rect(600,290,200,40),"<size=16>Worth: $"+ get_number_name(monster_worth,monster_worth_nonillion) + "</size>");
        GUI.Label(new Rect(600,310,200,40),"<size=16>Kill: "+ monster_kill[monster_level] + "</size>");



        // Tabs switch screens by setting showgui; the choice takes effect on the next OnGUI pass.
        if (GUI.Button(new Rect(50, 50, 200, 40), "<color=white><size=20>ZOMBIE DAMAGE</size></color>"))
			showgui=100;
        if (GUI.Button(new Rect(50, 100, 200, 40), "<color=white><size=20>ZOMBIE BUSINESS</size></color>"))
			showgui=200;
        if (GUI.Button(new Rect(50, 150, 200, 40), "<color=white><size=20>ZOMBIE UPGRADE</size></color>"))
			showgui=300;
		if (GUI.Button(new Rect(50, 200, 200, 40), "<color=white><size=20>ACHIEVEMENT</size></color>"))
			showgui=400;

		if (GUI.Button(new Rect(50, 250, 200, 40), "<color=white><size=20>ZOMBIE SOUL</size></color>"))
			showgui=500;
		
	}

    /// <summary>
    /// Returns a step multiplier for a quantity: 1 below 25, then 3, 9, 27 and so on, each
    /// threshold tripling it, up to 531441 at 1000 or more. Example: 150 returns 27. The table
    /// matches the per-business thresholds in init_achievement_multi_check.
    /// </summary>
    public virtual int multiply (int myinput) {
		int output=1;

		// Checked from the top down so the highest threshold reached wins.
		if(myinput>=1000)
			output=output*531441;
		else if(myinput>=900)
			output=output*177147;
		else if(myinput>=800)
			output=output*59049;
		else if(myinput>=700)
			output=output*19683;
		else if(myinput>=600)
			output=output*6561;
		else if(myinput>=500)
			output=output*2187;
		else if(myinput>=400)
			output=output*729;
		else if(myinput>=300)
			output=output*243;
		else if(myinput>=200)
			output=output*81;
		else if(myinput>=100)
			output=output*27;
		else if(myinput>=50)
			output=output*9;
		else if(myinput>=25)
			output=output*3;
		
		
		return output;
	}
	
    /// <summary>
    /// Fills the 26 upgrade entries with icon, name, description and cost. They come in groups of
    /// six, one per business plus an all-business entry, with prices rising group by group.
    /// </summary>
    public virtual void init_upgrade_description () {

        // Entries 0 to 4 triple one business each and entry 5 doubles all five, matching
        // init_upgrade_multi_check.
        upgrade_icon[0] = icon1;
		upgrade_name[0] = "Zombie Drink";
		upgrade_description[0] = "Profit x 3";
		// Costs are on the plain tier; every flag in upgrade_nonillion is 0.
		upgrade_cost[0] = 1000;
		upgrade_nonillion[0] = 0;

        upgrade_icon[1] = icon2;
        upgrade_name[1] = "Zombie Burger";
		upgrade_description[1] = "Profit x 3";
		upgrade_cost[1] = 5000;
		upgrade_nonillion[1] = 0;

        upgrade_icon[2] = icon3;
        upgrade_name[2] = "Zombie Hotdog";
		upgrade_description[2] = "Profit x 3";
		upgrade_cost[2] = 25000;
		upgrade_nonillion[2] = 0;
		
        upgrade_icon[3] = icon4;
        upgrade_name[3] = "Zombie Cheese";
		upgrade_description[3] = "Profit x 3";
		upgrade_cost[3] = 125000;
		upgrade_nonillion[3] = 0;
		
        upgrade_icon[4] = icon5;
        upgrade_name[4] = "Zombie Brain";
		upgrade_description[4] = "Profit x 3";
		upgrade_cost[4] = 625000;
		upgrade_nonillion[4] = 0;
		
        upgrade_icon[5] = icon6;
        upgrade_name[5] = "All Profit";
        upgrade_description[5] = "All Profit x 2";
        // Large integer literals convert to float here, so costs keep only about seven significant
        // digits.
        upgrade_cost[5] = 20000000000;
        upgrade_nonillion[5] = 0;





        // Second group: per-business ×3 again, with entry 11 tripling all five.
        upgrade_icon[6] = icon1;
        upgrade_name[6] = "Zombie Drink";
		upgrade_description[6] = "Profit x 3";
        upgrade_cost[6] = 100000000000;
		upgrade_nonillion[6] = 0;
		
        upgrade_icon[7] = icon2;
        upgrade_name[7] = "Zombie Burger";
        upgrade_description[7] = "Profit x 3";
        upgrade_cost[7] = 500000000000;
		upgrade_nonillion[7] = 0;

        upgrade_icon[8] = icon3;
        upgrade_name[8] = "Zombie Hotdog";
		upgrade_description[8] = "Profit x 3";
        upgrade_cost[8] = 2500000000000;
		upgrade_nonillion[8] = 0;
		
        upgrade_icon[9] = icon4;
        upgrade_name[9] = "Zombie Cheese";
		upgrade_description[9] = "Profit x 3";
        upgrade_cost[9] = 12500000000000;
		upgrade_nonillion[9] = 0;
		
        upgrade_icon[10] = icon5;
        upgrade_name[10] = "Zombie Brain";
		upgrade_description[10] = "Profit x 3";
        upgrade_cost[10] = 100000000000000;
		upgrade_nonillion[10] = 0;
		
        upgrade_icon[11] = icon6;
        upgrade_name[11] = "All Profit";
        upgrade_description[11] = "All Profit x 3";
        upgrade_cost[11] = 300000000000000;
		upgrade_nonillion[11] = 0;



        // Third group, entries 12 to 17, in the same order.
        upgrade_icon[12] = icon1;
        upgrade_name[12] = "Zombie Drink";
		upgrade_description[12] = "Profit x 3";
        upgrade_cost[12] = 10000000000000000;
		upgrade_nonillion[12] = 0;
		
        upgrade_icon[13] = icon2;
        upgrade_name[13] = "Zombie Burger";
        upgrade_description[13] = "Profit x 3";
        upgrade_cost[13] = 40000000000000000f;
		upgrade_nonillion[13] = 0;

        upgrade_icon[14] = icon3;
        upgrade_name[14] = "Zombie Hotdog";
		upgrade_description[14] = "Profit x 3";
        upgrade_cost[14] = 50000000000000000f; //50 quadri
		upgrade_nonillion[14] = 0;
		
        upgrade_icon[15] = icon4;
        upgrade_name[15] = "Zombie Cheese";
		upgrade_description[15] = "Profit x 3";
        upgrade_cost[15] = 50000000000000000f;
		upgrade_nonillion[15] = 0;
		
        upgrade_icon[16] = icon5;
        upgrade_name[16] = "Zombie Brain";
		upgrade_description[16] = "Profit x 3";
        upgrade_cost[16] = 150000000000000000f;
		upgrade_nonillion[16] = 0;
		
        upgrade_icon[17] = icon6;
        upgrade_name[17] = "All Profit";
        upgrade_description[17] = "All Profit x 3";
        upgrade_cost[17] = 200000000000000000f;
		upgrade_nonillion[17] = 0;



        // Last entries mix per-business and all-business effects: 20, 23 and 25 triple all five,
        // and 18, 19, 21, 22 and 24 each triple one business.
        upgrade_icon[18] = icon1;
        upgrade_name[18] = "Zombie Drink";
		upgrade_description[18] = "Profit x 3";
        upgrade_cost[18] = 10000000000000000000f; //10 Quintillion
		upgrade_nonillion[18] = 0;
		
        upgrade_icon[19] = icon2;
        upgrade_name[19] = "Zombie Burger";
        upgrade_description[19] = "Profit x 3";
        upgrade_cost[19] = 30000000000000000000f; //30 Quintillion
		upgrade_nonillion[19] = 0;

        upgrade_icon[20] = icon6;
        upgrade_name[20] = "All Profit";
        upgrade_description[20] = "All Profit x 3";
        upgrade_cost[20] = 150000000000000000000f; //150 Quintillion
		upgrade_nonillion[20] = 0;
		
        upgrade_icon[21] = icon3;
        upgrade_name[21] = "Zombie Hotdog";
		upgrade_description[21] = "Profit x 3";
        upgrade_cost[21] = 500000000000000000000f; //500 Quintillion
		upgrade_nonillion[21] = 0;
		
        upgrade_icon[22] = icon4;
        upgrade_name[22] = "Zombie Cheese";
		upgrade_description[22] = "Profit x 3";
        upgrade_cost[22] = 1500000000000000000000f; //1.5 Sextillion
		upgrade_nonillion[22] = 0;
		
        upgrade_icon[23] = icon6;
        upgrade_name[23] = "All Profit";
        upgrade_description[23] = "All Profit x 3";
        upgrade_cost[23] = 5000000000000000000000f; //5 Sextillion
		upgrade_nonillion[23] = 0;



        upgrade_icon[24] = icon5;
        upgrade_name[24] = "Zombie Brain";
		upgrade_description[24] = "Profit x 3";
        upgrade_cost[24] = 15000000000000000000000f; //15 Sextillion
		upgrade_nonillion[24] = 0;

        upgrade_icon[25] = icon6;
        upgrade_name[25] = "All Profit";
        upgrade_description[25] = "All Profit x 3";
        upgrade_cost[25] = 115000000000000000000000f; //115 Sextillion
		upgrade_nonillion[25] = 0;

		
	}
	
    /// <summary>
    /// Rebuilds each business's upgrade multiplier from 1 by multiplying in every owned upgrade's
    /// effect. Example: with entries 0, 5 and 6 owned, business 1 gets 3*2*3 = 18 and the others 2.
    /// </summary>
    public virtual void init_upgrade_multi_check () {
		// Starting from 1 each call keeps the result a pure function of the upgrade array, so
		// repeated calls never stack.
		upgrade_business_multi1=1;
		upgrade_business_multi2=1;
		upgrade_business_multi3=1;
		upgrade_business_multi4=1;
		upgrade_business_multi5=1;
		
        // The index-to-business mapping here must match the icons and names in
        // init_upgrade_description.
        if (upgrade[0] == 1)
            upgrade_business_multi1 *= 3;
        if (upgrade[1] == 1)
            upgrade_business_multi2 *= 3;
        if(upgrade[2]==1)
			upgrade_business_multi3*=3;
        if (upgrade[3] == 1)
            upgrade_business_multi4 *= 3;
        if(upgrade[4]==1)
			upgrade_business_multi5*=3;
        // Entry 5 is the only ×2 effect; the later all-business entries are ×3.
        if (upgrade[5] == 1) {
            upgrade_business_multi1 *= 2;
            upgrade_business_multi2 *= 2;
            upgrade_business_multi3 *= 2;
            upgrade_business_multi4 *= 2;
            upgrade_business_multi5 *= 2;
        }


        // Second group of single-business triples.
        if (upgrade[6] == 1)
			upgrade_business_multi1*=3;
        if (upgrade[7] == 1)
			upgrade_business_multi2*=3;
        if(upgrade[8]==1)
			upgrade_business_multi3*=3;
        if(upgrade[9]==1)
			upgrade_business_multi4*=3;
        if (upgrade[10] == 1)
            upgrade_business_multi5 *= 3;
        if (upgrade[11] == 1) {
            upgrade_business_multi1 *= 3;
            upgrade_business_multi2 *= 3;
            upgrade_business_multi3 *= 3;
            upgrade_business_multi4 *= 3;
            upgrade_business_multi5 *= 3;
        }


        // Third group.
        if (upgrade[12] == 1)
            upgrade_business_multi1 *= 3;
        if(upgrade[13]==1)
			upgrade_business_multi2*=3;
        if(upgrade[14]==1)
			upgrade_business_multi3*=3;
        if(upgrade[15]==1)
			upgrade_business_multi4*=3;
        if(upgrade[16]==1)
			upgrade_business_multi5*=3;
        if (upgrade[17] == 1) {
            upgrade_business_multi1 *= 3;
            upgrade_business_multi2 *= 3;
            upgrade_business_multi3 *= 3;
            upgrade_business_multi4 *= 3;
            upgrade_business_multi5 *= 3;
        }


        // Final entries follow the catalogue's own order, not a fixed six-entry pattern.
        if(upgrade[18]==1)
			upgrade_business_multi1*=3;
        if(upgrade[19]==1)
			upgrade_business_multi2*=3;
		if(upgrade[20]==1)
		{
			upgrade_business_multi1*=3;
			upgrade_business_multi2*=3;
			upgrade_business_multi3*=3;
			upgrade_business_multi4*=3;
			upgrade_business_multi5*=3;
		}
        if(upgrade[21]==1)
			upgrade_business_multi3*=3;
        if(upgrade[22]==1)
			upgrade_business_multi4*=3;
		if(upgrade[23]==1)
		{
			upgrade_business_multi1*=3;
			upgrade_business_multi2*=3;
			upgrade_business_multi3*=3;
			upgrade_business_multi4*=3;
			upgrade_business_multi5*=3;
		}
        if(upgrade[24]==1)
			upgrade_business_multi5*=3;
		// With every upgrade owned, business 1 reaches 3^4 * 2 * 3^5 = 39366.
		if(upgrade[25]==1)
		{
			upgrade_business_multi1*=3;
			upgrade_business_multi2*=3;
			upgrade_business_multi3*=3;
			upgrade_business_multi4*=3;
			upgrade_business_multi5*=3;
		}
	}

    /// <summary>
    /// Sets each business's multiplier from its own quantity and a shared multiplier from the
    /// smallest of the five quantities. Each value is overwritten, so only the highest reached
    /// threshold counts.
    /// </summary>
    public virtual void init_achievement_multi_check () {
		// Reset to 1 first, so dropping below a threshold after a reset lowers the bonus again.
		achievement_business_multi1=1;
		achievement_business_multi2=1;
		achievement_business_multi3=1;
		achievement_business_multi4=1;
		achievement_business_multi5=1;
		achievement_business_multiall=1;
		
		// Example: 250 units pass 25, 50, 100 and 200, so the multiplier ends at 81.
		if(business_quantity1>=25)
		{
			achievement_business_multi1=3;
		}
		if(business_quantity1>=50)
		{
			achievement_business_multi1=9;
		}
		if(business_quantity1>=100)
		{
			achievement_business_multi1=27;
		}
		if(business_quantity1>=200)
		{
			achievement_business_multi1=81;
		}
		if(business_quantity1>=300)
		{
			achievement_business_multi1=243;
		}
		if(business_quantity1>=400)
		{
			achievement_business_multi1=729;
		}
		if(business_quantity1>=500)
		{
			achievement_business_multi1=2187;
		}
		if(business_quantity1>=600)
		{
			achievement_business_multi1=6561;
		}
		if(business_quantity1>=700)
		{
			achievement_business_multi1=19683;
		}
		if(business_quantity1>=800)
		{
			achievement_business_multi1=59049;
		}
		if(business_quantity1>=900)
		{
			achievement_business_multi1=177147;
		}
		// 1000 or more units give the top multiplier, 531441.
		if(business_quantity1>=1000)
		{
			achievement_business_multi1=531441;
		}


		// Business 2 uses the same thresholds and values.
		if(business_quantity2>=25)
		{
			achievement_business_multi2=3;
		}
		if(business_quantity2>=50)
		{
			achievement_business_multi2=9;
		}
		if(business_quantity2>=100)
		{
			achievement_business_multi2=27;
		}
		if(business_quantity2>=200)
		{
			achievement_business_multi2=81;
		}
		if(business_quantity2>=300)
		{
			achievement_business_multi2=243;
		}
		if(business_quantity2>=400)
		{
			achievement_business_multi2=729;
		}
		if(business_quantity2>=500)
		{
			achievement_business_multi2=2187;
		}
		if(business_quantity2>=600)
		{
			achievement_business_multi2=6561;
		}
		if(business_quantity2>=700)
		{
			achievement_business_multi2=19683;
		}
		if(business_quantity2>=800)
		{
			achievement_business_multi2=59049;
		}
		if(business_quantity2>=900)
		{
			achievement_business_multi2=177147;
		}
		if(business_quantity2>=1000)
		{
			achievement_business_multi2=531441;
		}



		// Business 3 uses the same table.
		if(business_quantity3>=25)
		{
			achievement_business_multi3=3;
		}
		if(business_quantity3>=50)
		{
			achievement_business_multi3=9;
		}
		if(business_quantity3>=100)
		{
			achievement_business_multi3=27;
		}
		if(business_quantity3>=200)
		{
			achievement_business_multi3=81;
		}
		if(business_quantity3>=300)
		{
			achievement_business_multi3=243;
		}
		if(business_quantity3>=400)
		{
			achievement_business_multi3=729;
		}
		if(business_quantity3>=500)
		{
			achievement_business_multi3=2187;
		}
		if(business_quantity3>=600)
		{
			achievement_business_multi3=6561;
		}
		if(business_quantity3>=700)
		{
			achievement_business_multi3=19683;
		}
		if(business_quantity3>=800)
		{
			achievement_business_multi3=59049;
		}
		if(business_quantity3>=900)
		{
			achievement_business_multi3=177147;
		}
		if(business_quantity3>=1000)
		{
			achievement_business_multi3=531441;
		}

		// Business 4 uses the same table.
		if(business_quantity4>=25)
		{
			achievement_business_multi4=3;
		}
		if(business_quantity4>=50)
		{
			achievement_business_multi4=9;
		}
		if(business_quantity4>=100)
		{
			achievement_business_multi4=27;
		}
		if(business_quantity4>=200)
		{
			achievement_business_multi4=81;
		}
		if(business_quantity4>=300)
		{
			achievement_business_multi4=243;
		}
		if(business_quantity4>=400)
		{
			achievement_business_multi4=729;
		}
		if(business_quantity4>=500)
		{
			achievement_business_multi4=2187;
		}
		if(business_quantity4>=600)
		{
			achievement_business_multi4=6561;
		}
		if(business_quantity4>=700)
		{
			achievement_business_multi4=19683;
		}
		if(business_quantity4>=800)
		{
			achievement_business_multi4=59049;
		}
		if(business_quantity4>=900)
		{
			achievement_business_multi4=177147;
		}
		if(business_quantity4>=1000)
		{
			achievement_business_multi4=531441;
		}


		
		// Business 5 uses the same table.
		if(business_quantity5>=25)
		{
			achievement_business_multi5=3;
		}
		if(business_quantity5>=50)
		{
			achievement_business_multi5=9;
		}
		if(business_quantity5>=100)
		{
			achievement_business_multi5=27;
		}
		if(business_quantity5>=200)
		{
			achievement_business_multi5=81;
		}
		if(business_quantity5>=300)
		{
			achievement_business_multi5=243;
		}
		if(business_quantity5>=400)
		{
			achievement_business_multi5=729;
		}
		if(business_quantity5>=500)
		{
			achievement_business_multi5=2187;
		}
		if(business_quantity5>=600)
		{
			achievement_business_multi5=6561;
		}
		if(business_quantity5>=700)
		{
			achievement_business_multi5=19683;
		}
		if(business_quantity5>=800)
		{
			achievement_business_multi5=59049;
		}
		if(business_quantity5>=900)
		{
			achievement_business_multi5=177147;
		}
		if(business_quantity5>=1000)
		{
			achievement_business_multi5=531441;
		}
		
		
		// The shared multiplier doubles per threshold that all five businesses have reached.
		// Example: quantities 120, 300, 150, 110 and 100 all pass 100, so it is 8.
		if(business_quantity1>=25 && business_quantity2>=25 && business_quantity3>=25 && business_quantity4>=25 && business_quantity5>=25)
		{
			achievement_business_multiall=2;
		}
		if(business_quantity1>=50 && business_quantity2>=50 && business_quantity3>=50 && business_quantity4>=50 && business_quantity5>=50)
		{
			achievement_business_multiall=4;
		}
		if(business_quantity1>=100 && business_quantity2>=100 && business_quantity3>=100 && business_quantity4>=100 && business_quantity5>=100)
		{
			achievement_business_multiall=8;
		}
		if(business_quantity1>=200 && business_quantity2>=200 && business_quantity3>=200 && business_quantity4>=200 && business_quantity5>=200)
		{
			achievement_business_multiall=16;
		}
		if(business_quantity1>=300 && business_quantity2>=300 && business_quantity3>=300 && business_quantity4>=300 && business_quantity5>=300)
		{
			achievement_business_multiall=32;
		}
		if(business_quantity1>=400 && business_quantity2>=400 && business_quantity3>=400 && business_quantity4>=400 && business_quantity5>=400)
		{
			achievement_business_multiall=64;
		}
		if(business_quantity1>=500 && business_quantity2>=500 && business_quantity3>=500 && business_quantity4>=500 && business_quantity5>=500)
		{
			achievement_business_multiall=128;
		}
		if(business_quantity1>=600 && business_quantity2>=600 && business_quantity3>=600 && business_quantity4>=600 && business_quantity5>=600)
		{
			achievement_business_multiall=256;
		}
		if(business_quantity1>=700 && business_quantity2>=700 && business_quantity3>=700 && business_quantity4>=700 && business_quantity5>=700)
		{
			achievement_business_multiall=512;
		}
		if(business_quantity1>=800 && business_quantity2>=800 && business_quantity3>=800 && business_quantity4>=800 && business_quantity5>=800)
		{
			achievement_business_multiall=1024;
		}
		if(business_quantity1>=900 && business_quantity2>=900 && business_quantity3>=900 && business_quantity4>=900 && business_quantity5>=900)
		{
			achievement_business_multiall=2048;
		}
		// Top shared value 4096 once all five have 1000 or more.
		if(business_quantity1>=1000 && business_quantity2>=1000 && business_quantity3>=1000 && business_quantity4>=1000 && business_quantity5>=1000)
		{
			achievement_business_multiall=4096;
		}
		
	}
	
    /// <summary>
    /// Saves when the application quits.
    /// </summary>
    public virtual void OnApplicationQuit () {
        savegame();
    }

    /// <summary>
    /// Losing focus saves; regaining it loads again, which credits income for the seconds between
    /// the two through loadgame's time gap.
    /// </summary>
    public virtual void OnApplicationFocus (bool focusStatus) {
        if (!focusStatus) {
            Debug.Log("pause");

            savegame();
        }
        if (focusStatus) {

            Debug.Log("unpause");
            loadgame();
        }
    }

	/* Data Saving / Data Loading System */

    public virtual void savegame () {

		// Writes the current Unix time and the persistent state to PlayerPrefs. Costs, stats,
		// profits and monster data are not stored; loadgame rebuilds them from levels, quantities
		// and upgrades.
		DateTime epoch = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
		// Whole seconds since the Unix epoch; loadgame subtracts this stored value from its own
		// reading to get the offline gap.
		curtime = (int)(DateTime.UtcNow - epoch).TotalSeconds;
        PlayerPrefs.SetInt("curtime", curtime);
        // Logs the saved timestamp to the console.
        Debug.Log("curtime:" + curtime);
		
        PlayerPrefs.SetInt("gems", gems);
        // Amounts are stored as the float plus its separate tier flag, matching the in-memory
        // pair.
        PlayerPrefs.SetFloat("money", money);
        PlayerPrefs.SetInt("money_nonillion", money_nonillion);
        PlayerPrefs.SetFloat("lifetimeearning", lifetimeearning);
        PlayerPrefs.SetInt("lifetimeearning_nonillion", lifetimeearning_nonillion);
        PlayerPrefs.SetFloat("soulgain", soulgain);
        PlayerPrefs.SetInt("soulgain_nonillion", soulgain_nonillion);
        PlayerPrefs.SetFloat("cps", cps);
        PlayerPrefs.SetInt("cps_nonillion", cps_nonillion);
        // Only levels are saved; init_upgrade_damage, init_upgrade_range and init_upgrade_slime
        // recompute the stats on load.
        PlayerPrefs.SetInt("upgrade_damage_level", upgrade_damage_level);
        PlayerPrefs.SetInt("upgrade_range_level", upgrade_range_level);
        PlayerPrefs.SetInt("upgrade_slime_level", upgrade_slime_level);
        // Quantities are enough to recompute costs, profits and achievement multipliers on load.
        PlayerPrefs.SetInt("business_quantity1", business_quantity1);
        PlayerPrefs.SetInt("business_quantity2", business_quantity2);
        PlayerPrefs.SetInt("business_quantity3", business_quantity3);
        PlayerPrefs.SetInt("business_quantity4", business_quantity4);
        PlayerPrefs.SetInt("business_quantity5", business_quantity5);

		int i;
		// One key per upgrade index, "upgrade0" to "upgrade25".
		for (i = 0; i < upgrademaxsize; ++i) {
            PlayerPrefs.SetInt("upgrade" + i, upgrade[i]);
		}
		// Kill counts for indices 0..30 go into PlayerPrefs.
		for (i = 0; i <= 30; ++i) {
            // Keys "monster_kill0" to "monster_kill30" cover every level that can be reached.
            PlayerPrefs.SetInt("monster_kill" + i, monster_kill[i]);
		}

    }

    /// <summary>
    /// Reads the saved state, credits income for the time since the last save, then rebuilds stats,
    /// costs and profits. Missing keys read as 0, except the slime level which defaults to 1.
    /// </summary>
    public virtual void loadgame () {

        // gems is read directly; time warps and the gem screens use it.
        gems = PlayerPrefs.GetInt("gems");
        // With no save, this is 0, so the gap below becomes the whole current Unix time and is
        // then capped.
        loadtime = PlayerPrefs.GetInt("curtime");

        DateTime epoch = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
		curtime = (int)(DateTime.UtcNow - epoch).TotalSeconds;

        // Example: saved 3600 s ago with cps 5 on the money's tier gives 18000 extra money.
        int gaptime= curtime - loadtime;
		// Caps offline credit at 1,000,000 seconds, about 11.6 days.
		if(gaptime>1000000)
			gaptime=1000000;

        // The saved cps, not a recomputed one, drives offline credit, so income earned while away
        // uses the rate at save time.
        money = PlayerPrefs.GetFloat("money");
        money_nonillion = PlayerPrefs.GetInt("money_nonillion");
        cps = PlayerPrefs.GetFloat("cps");
        cps_nonillion = PlayerPrefs.GetInt("cps_nonillion");
        lifetimeearning = PlayerPrefs.GetFloat("lifetimeearning");
        lifetimeearning_nonillion = PlayerPrefs.GetInt("lifetimeearning_nonillion");

        // soulgain must be loaded before initmonster and init_business_profit, which both read it.
        soulgain = PlayerPrefs.GetFloat("soulgain");
        soulgain_nonillion = PlayerPrefs.GetInt("soulgain_nonillion");
		
		// Same three-way tier conversion as the time warp; exactly one branch applies.
		if(money_nonillion==cps_nonillion)
		{
			money=money+(cps*gaptime);
		}
		if(money_nonillion>cps_nonillion)
		{
			money=money+((cps*gaptime)/(Mathf.Pow(10,30)));
		}
		if(money_nonillion<cps_nonillion)
		{
			money=money+((cps*gaptime)*(Mathf.Pow(10,30)));
		}
		// Lifetime earnings get the same offline credit, so soul grows while away.
		if(lifetimeearning_nonillion==cps_nonillion)
			lifetimeearning=lifetimeearning+(cps*gaptime);
		if(lifetimeearning_nonillion>cps_nonillion)
			lifetimeearning=lifetimeearning+((cps*gaptime)/(Mathf.Pow(10,30)));
		if(lifetimeearning_nonillion<cps_nonillion)
			lifetimeearning=lifetimeearning+((cps*gaptime)*(Mathf.Pow(10,30)));
		// Same clamp as the soul reset: flagged lifetime earnings above 200000000 are held at that
		// value.
		if(lifetimeearning_nonillion==1 && lifetimeearning>200000000)
					lifetimeearning=200000000;
		
        // Missing keys give level 0: damage 1 and range 4.5.
        upgrade_damage_level = PlayerPrefs.GetInt("upgrade_damage_level") ;
        upgrade_range_level = PlayerPrefs.GetInt("upgrade_range_level") ;
        // Default 1 keeps a fresh game at 0 shots per second with a first slime cost of 40.
        upgrade_slime_level = PlayerPrefs.GetInt("upgrade_slime_level", 1) ;
        // Rebuilds damage, range and slime from the loaded levels, as Start does for the defaults.
        init_upgrade_damage(upgrade_damage_level);
		init_upgrade_range(upgrade_range_level);
		// Uses the current monster_level: 1 during Start, and the current level when focus
		// returns.
		scalerange=range*Mathf.Pow(0.9f,monster_level);
        init_upgrade_slime(upgrade_slime_level);

        // Quantities must be loaded before costs and profits are rebuilt from them.
        business_quantity1 = PlayerPrefs.GetInt("business_quantity1");
        business_quantity2 = PlayerPrefs.GetInt("business_quantity2");
        business_quantity3 = PlayerPrefs.GetInt("business_quantity3");
        business_quantity4 = PlayerPrefs.GetInt("business_quantity4");
        business_quantity5 = PlayerPrefs.GetInt("business_quantity5");

        // Rebuilds single-unit costs and their flags from the loaded quantities.
        init_business_cost(1,business_quantity1);
		init_business_cost(2,business_quantity2);
		init_business_cost(3,business_quantity3);
		init_business_cost(4,business_quantity4);
		init_business_cost(5,business_quantity5);
		// Buying returns to single units to match the costs just rebuilt.
		buymulti=1;

		
		int i;
		// Fills upgrade flags by index; Start must allocate the array to upgrademaxsize first.
		for (i = 0; i < upgrademaxsize; ++i) {
            upgrade[i] = PlayerPrefs.GetInt("upgrade" + i);
		}
		// Restores kills for levels 0 to 30, which decides whether the next-level button is shown.
		for (i = 0; i <= 30; ++i) {
            monster_kill[i] = PlayerPrefs.GetInt("monster_kill" + i);
		}

        // Runs last because profits depend on the quantities, upgrades and soulgain loaded above.
        init_business_profit();
	}

	/* Kongregate Part */
    public virtual void OnKongregateAPILoaded(string userInfo)
    {
		// The flag is set before parsing; if parsing then throws, USER_NAME keeps its previous
		// value, and with the default "Guest" APILoaded still returns false.
		KONGREGATE_LOADED = true;
        // userInfo is expected as "id|name|token". int.Parse throws if the first field is not numeric.
        string[] userInfoParams = userInfo.Split('|');
		// A string with fewer than three fields throws when its missing index is read.
		USER_ID = int.Parse(userInfoParams[0]);
		USER_NAME = userInfoParams[1];
		GAME_AUTH_TOKEN = userInfoParams[2];
    }

    /// <summary>
    /// True only once the callback has run and supplied a name other than "Guest".
    /// </summary>
    public virtual bool APILoaded () {
        return USER_NAME != "Guest" && KONGREGATE_LOADED;
    }

    /// <summary>
    /// Forwards a named integer stat to the host page, only when APILoaded is true; otherwise the
    /// call does nothing.
    /// </summary>
    public virtual void SubmitData (string dataname, int datavalue) {
        if (APILoaded()) {
            // Application.ExternalCall invokes the named JavaScript function in the page hosting
            // the web player, passing the stat name and value.
            Application.ExternalCall("kongregate.stats.submit", dataname, datavalue);
        }
    }
}
