/*
 * Fills the inactive Resources root with every template the game instantiates or loads by path:
 * shared effects and bars first, then the enemies, then the structures with their projectiles and
 * child parts. Helpers such as Mob, Tower, Building, Projectile, Mushroom, Effect and Bar each
 * wrap Template and add the components and children one kind needs. BuildStructures then wires the
 * returned scripts to one another, so many towers share one projectile or effect template.
 * BuildPrefabs must run after Build has set the resources root.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// The prefab templates: every enemy of the spawner's roster, every structure of the build
/// catalogue with the projectiles, birds and effects its script instantiates, and the effects
/// loaded by path.
/// </summary>
public static partial class GameStart
{
    /// <summary>
    /// prefabFloatText is read by Mob, the lumber mill and the mine, and prefabMobSpawn by Mob;
    /// BuildPrefabs sets both before BuildMobs and BuildStructures run.
    /// </summary>
    static GameObject prefabFloatText;
    static GameObject prefabMobSpawn;

    /// <summary>
    /// The two fields come first, and the shared bars and buff effects exist before any mob or
    /// structure is made.
    /// </summary>
    static void BuildPrefabs()
    {
        prefabFloatText = FloatText("floatText");
        prefabMobSpawn = Effect("sfx/mobSpawn");
        Effect("sfx/mobExplosionDamage");
        // The three buff effects get only a ParticleSystem, without the Debugg and
        // scr_sfxLumbermill that Effect adds.
        Template("sfx/buffDemo").AddComponent<ParticleSystem>();
        Template("sfx/buffTesla").AddComponent<ParticleSystem>();
        Template("sfx/buffPyro").AddComponent<ParticleSystem>();
        // Two bar templates: the mob health bar and the steam tower's bar, the latter nested at
        // Structure/Tower/steam/steam_bar.
        Bar("hp_bar");
        Bar("Structure/Tower/steam/steam_bar");
        BuildMobs();
        BuildStructures();
    }

    static void BuildMobs()
    {
        // Each enemy is a top-level template under Resources, named by the string key rather than
        // by its script type.
        Mob<SkeletonScript>("Skeleton");
        Mob<scr_enemy_doomSphere>("mob_wombat");
        Mob<SkeletonScriptElite>("SkellyV2");
        Mob<EnemyDog>("Prefab_Enemy_Dog");
        Mob<EnemySpectral>("SkellyV3");
        Mob<scr_enemy_slime>("mob_slime");
        Mob<scr_mob_blueTroll>("mob_blueTroll");
        Mob<scr_enemy_spikedSlime>("mob_spikedslime");
        Mob<scr_enemy_momSlime>("mob_momSlime");
        Mob<scr_golemSand>("mob_sandGolem");
        Mob<scr_golemgreen>("mob_golemGreen");
        Mob<EnemyDroid>("mob_droid");
        Mob<scr_enemy_redDroid>("mob_reddroid");
        Mob<scr_enemy_exalted>("mob_exalted");
        Mob<scr_gremor>("mob_plant");
        Mob<scr_mob_ghast>("mob_ghast");
        Mob<scr_mob_impi>("mob_impi");
        Mob<scr_mob_implord>("mob_implord");
        Mob<scr_mob_zeppelin>("mob_zeppelin");
        Mob<scr_ram>("mob_ram");
        Mob<scr_mob_frosti>("mob_frosti");
        Mob<scr_mob_heavyram>("mob_fortifiedRam");
        Mob<scr_doomZep>("mob_doomZep");
        Mob<scr_mob_shadow>("mob_shadow");
        Mob<scrMobDarkGrass>("mobDarkGrass");
        Mob<scrInfernalRam>("mobInfernalRam");
    }

    static void BuildStructures()
    {
        // The effect templates are made once and handed to many projectiles and towers below, so
        // every user of, say, hit refers to the same template.
        GameObject hit = Effect("sfx/hit");
        GameObject blast = Effect("sfx/explosion");
        GameObject muzzle = Effect("sfx/muzzle");
        GameObject steamPuff = Effect("sfx/steam");
        GameObject poisonCloud = Effect("sfx/poison");
        GameObject workshopEffect = Effect("sfx/workshop");
        GameObject workshopTargetEffect = Effect("sfx/workshopTarget");

        // spark has a ParticleSystem and scr_electroball but none of Effect's other scripts.
        GameObject spark = Template("sfx/spark");
        spark.AddComponent<ParticleSystem>();
        spark.AddComponent<scr_electroball>();

        // The lightning template carries a bolt child and scaleX 1; all five teslas use it as
        // electric2 and the eyrie bird as its projectile.
        scr_teslaLightning lightning = Template("sfx/lightning").AddComponent<scr_teslaLightning>();
        lightning.lightning = Part(lightning.gameObject, "bolt", Vector3.zero);
        lightning.scaleX = 1;

        // Civil buildings
        scr_building_lumbermill lumberMill = Building<scr_building_lumbermill>("lumberMill");
        lumberMill.sfx_income = Effect("sfx/lumberIncome");
        lumberMill.text = prefabFloatText;
        lumberMill.sfx_chop = Effect("sfx/chop");
        Building<scr_farm>("farm");
        Building<scr_sciencetower>("science");
        Building<scr_mine>("mine").text = prefabFloatText;
        Building<scrWorkshop>("hq");

        // Archers and crossbows
        scr_projectileBullet arrow = Projectile<scr_projectileBullet>("arrow");
        arrow.OnHitParticle = hit;
        scr_projectileBullet bolt = Projectile<scr_projectileBullet>("bolt");
        bolt.OnHitParticle = hit;
        Tower<scr_ArcherTower>("archerTower").projectile = arrow.gameObject;
        Tower<scr_HeavyArcher>("archerTower2").projectile = arrow.gameObject;
        Tower<scr_chokonu>("archerTower3").projectile = arrow.gameObject;
        Tower<scr_crossbowTower>("crossbowTower").projectile = bolt.gameObject;
        Tower<scr_brilliantTower>("brilliant").projectile = bolt.gameObject;

        // Shotguns, minotaurs and hydras
        scr_projectile_shotgun pellet = Projectile<scr_projectile_shotgun>("pellet");
        pellet.OnHitParticle = hit;
        scr_projectile_minotaur horn = Projectile<scr_projectile_minotaur>("horn");
        horn.OnHitParticle = hit;
        scr_projectile_minotaurKing kingHorn = Projectile<scr_projectile_minotaurKing>("kingHorn");
        kingHorn.OnHitParticle = hit;
        // The queen hydra's venom hits with the poison cloud instead of hit, while the plain hydra
        // fires shotgun pellets.
        scr_projectile_HydraQueen venom = Projectile<scr_projectile_HydraQueen>("venom");
        venom.OnHitParticle = poisonCloud;
        scr_tower_shotgun shotgun = Tower<scr_tower_shotgun>("shotgun");
        shotgun.Projectile = pellet.gameObject;
        shotgun.turret = Turret(shotgun);
        scr_tower_hydra hydra = Tower<scr_tower_hydra>("hydra");
        hydra.Projectile = pellet.gameObject;
        hydra.turret = Turret(hydra);
        scr_tower_minotaur minotaur = Tower<scr_tower_minotaur>("minotaur");
        minotaur.Projectile = horn.gameObject;
        minotaur.turret = Turret(minotaur);
        scr_tower_minotaurKing minotaurKing = Tower<scr_tower_minotaurKing>("minotaurKing");
        minotaurKing.Projectile = kingHorn.gameObject;
        minotaurKing.turret = Turret(minotaurKing);
        scr_tower_queenHydra queenHydra = Tower<scr_tower_queenHydra>("queenHydra");
        queenHydra.Projectile = venom.gameObject;
        queenHydra.turret = Turret(queenHydra);

        // Mortars and arcane cannons
        scr_artilleryshell shell = Projectile<scr_artilleryshell>("shell");
        shell.sfx = blast;
        shell.sfx_hit = hit;
        scr_artilleryshell2 shell2 = Projectile<scr_artilleryshell2>("shell2");
        shell2.sfx = blast;
        shell2.sfx_hit = hit;
        scr_artilleryshell3 shell3 = Projectile<scr_artilleryshell3>("shell3");
        shell3.sfx = blast;
        shell3.sfx_hit = hit;
        scr_projectileArt_generic arcaneShell = Projectile<scr_projectileArt_generic>("arcaneShell");
        arcaneShell.sfx = blast;
        arcaneShell.sfx_hit = hit;
        arcaneShell.scatterAmount = 10;
        arcaneShell.AoE = 6;
        scr_projectileArt_generic arcaneShell2 = Projectile<scr_projectileArt_generic>("arcaneShell2");
        arcaneShell2.sfx = blast;
        arcaneShell2.sfx_hit = hit;
        arcaneShell2.scatterAmount = 14;
        arcaneShell2.AoE = 6;
        // Every artillery tower gets its own shell but the same muzzle effect as sfx_artillery.
        scr_artilleryTower mortar = Tower<scr_artilleryTower>("mortar");
        mortar.projectile = shell.gameObject;
        mortar.sfx_artillery = muzzle;
        scr_artilleryTower2 mortar2 = Tower<scr_artilleryTower2>("mortarTower2");
        mortar2.projectile = shell2.gameObject;
        mortar2.sfx_artillery = muzzle;
        scr_artilleryTower3 mortar3 = Tower<scr_artilleryTower3>("mortarTower3");
        mortar3.projectile = shell3.gameObject;
        mortar3.sfx_artillery = muzzle;
        scr_arcaneCannon rocket = Tower<scr_arcaneCannon>("rocket");
        rocket.projectile = arcaneShell.gameObject;
        rocket.sfx_artillery = muzzle;
        scr_arcaneArtillery arcaneTank = Tower<scr_arcaneArtillery>("arcaneTank");
        arcaneTank.projectile = arcaneShell2.gameObject;
        arcaneTank.sfx_artillery = muzzle;

        // Teslas
        scr_tesla tesla = Tower<scr_tesla>("tesla");
        tesla.electric_effect = spark;
        tesla.electric2 = lightning.gameObject;
        tesla.pointFire = tesla.attachmentPointWeapon;
        scr_teslalv2 teslaLv2 = Tower<scr_teslalv2>("teslaLv2");
        teslaLv2.electric_effect = spark;
        teslaLv2.electric2 = lightning.gameObject;
        teslaLv2.firePos = teslaLv2.attachmentPointWeapon;
        scr_teslalvl3 teslaLv3 = Tower<scr_teslalvl3>("teslaLv3");
        teslaLv3.electric_effect = spark;
        teslaLv3.electric2 = lightning.gameObject;
        teslaLv3.firePos = teslaLv3.attachmentPointWeapon;
        // Only the workshop and the lab also take the two workshop effects.
        scr_tesla_workshop workshop = Tower<scr_tesla_workshop>("workshop");
        workshop.electric_effect = spark;
        workshop.electric2 = lightning.gameObject;
        workshop.firePos = workshop.attachmentPointWeapon;
        workshop.workshopEffect = workshopEffect;
        workshop.workshopTargetEffect = workshopTargetEffect;
        scr_tesla_labs teslaLab = Tower<scr_tesla_labs>("teslaLab");
        teslaLab.electric_effect = spark;
        teslaLab.electric2 = lightning.gameObject;
        teslaLab.firePos = teslaLab.attachmentPointWeapon;
        teslaLab.workshopEffect = workshopEffect;
        teslaLab.workshopTargetEffect = workshopTargetEffect;

        // Ancients
        scr_projectile_ancient orb = Projectile<scr_projectile_ancient>("ancientOrb");
        orb.OnHitParticle = hit;
        Tower<scr_ancientTower>("ancient").projectile = orb.gameObject;
        Tower<scr_puretower>("pureTower").projectile = orb.gameObject;
        Tower<scr_prismatower>("prismaTower").projectile = orb.gameObject;
        Tower<scr_reflectiveTower>("reflectiveTower").projectile = orb.gameObject;
        Tower<scr_rainbowTower>("rainbowTower").projectile = orb.gameObject;

        // Tidals and ice
        scr_projectileTidal wave = Projectile<scr_projectileTidal>("wave");
        wave.OnHitParticle = hit;
        // Both ice projectiles carry an icespear child at their origin, handed over as a
        // Transform.
        scr_projectile_ice iceShard = Projectile<scr_projectile_ice>("iceShard");
        iceShard.OnHitParticle = hit;
        iceShard.icespear = Part(iceShard.gameObject, "icespear", Vector3.zero).transform;
        scr_projectile_icetower iceSpear = Projectile<scr_projectile_icetower>("iceSpear");
        iceSpear.OnHitParticle = hit;
        iceSpear.icespear = Part(iceSpear.gameObject, "icespear", Vector3.zero).transform;
        // The three tidal towers share the wave projectile, each with its own turret.
        scr_tidal tidal = Tower<scr_tidal>("tidal");
        tidal.Projectile = wave.gameObject;
        tidal.turret = Turret(tidal);
        scr_tidal2 tidalIndustry = Tower<scr_tidal2>("tidalIndustry");
        tidalIndustry.Projectile = wave.gameObject;
        tidalIndustry.turret = Turret(tidalIndustry);
        scr_tidal3 tidalDefender = Tower<scr_tidal3>("tidalDefender");
        tidalDefender.Projectile = wave.gameObject;
        tidalDefender.turret = Turret(tidalDefender);
        // The cryo cannon uses the ice shard with a turret, while the ice village and the two ice
        // towers take a lowercase projectile field and get no turret.
        scr_cryocannon cryo = Tower<scr_cryocannon>("cryo");
        cryo.Projectile = iceShard.gameObject;
        cryo.turret = Turret(cryo);
        Tower<scr_tower_icevillage>("iceVillage").projectile = iceShard.gameObject;
        Tower<scr_tower_iceTower>("iceTower2").projectile = iceSpear.gameObject;
        Tower<scr_tower_icespire>("iceTower3").projectile = iceSpear.gameObject;

        // Steam towers
        scr_projectile_steamtower steamShot = Projectile<scr_projectile_steamtower>("steamShot");
        steamShot.OnHitParticle = hit;
        // Each steam tower gets a smoke ParticleSystem at height 7, a tower child at its origin
        // and pipes at height 6: pipe1 at x 1.5, pipe2 at x -1.5 and, for furnace and blaster,
        // pipe3 at z -1.5.
        scr_tower_steamtower steam = Tower<scr_tower_steamtower>("steam");
        steam.projectile = steamShot.gameObject;
        steam.sfx_steam = steamPuff;
        steam.smokeEffect = Smoke(steam);
        steam.tower = Part(steam.gameObject, "tower", Vector3.zero).transform;
        steam.pipe1 = Part(steam.gameObject, "pipe1", new Vector3(1.5f, 6, 0)).transform;
        steam.pipe2 = Part(steam.gameObject, "pipe2", new Vector3(-1.5f, 6, 0)).transform;
        scr_tower_furnace furnace = Tower<scr_tower_furnace>("furnace");
        furnace.projectile = steamShot.gameObject;
        furnace.sfx_steam = steamPuff;
        furnace.smokeEffect = Smoke(furnace);
        furnace.tower = Part(furnace.gameObject, "tower", Vector3.zero).transform;
        furnace.pipe1 = Part(furnace.gameObject, "pipe1", new Vector3(1.5f, 6, 0)).transform;
        furnace.pipe2 = Part(furnace.gameObject, "pipe2", new Vector3(-1.5f, 6, 0)).transform;
        furnace.pipe3 = Part(furnace.gameObject, "pipe3", new Vector3(0, 6, -1.5f)).transform;
        scr_tower_blaster blaster = Tower<scr_tower_blaster>("blaster");
        blaster.projectile = steamShot.gameObject;
        blaster.sfx_steam = steamPuff;
        blaster.smokeEffect = Smoke(blaster);
        blaster.tower = Part(blaster.gameObject, "tower", Vector3.zero).transform;
        blaster.pipe1 = Part(blaster.gameObject, "pipe1", new Vector3(1.5f, 6, 0)).transform;
        blaster.pipe2 = Part(blaster.gameObject, "pipe2", new Vector3(-1.5f, 6, 0)).transform;
        blaster.pipe3 = Part(blaster.gameObject, "pipe3", new Vector3(0, 6, -1.5f)).transform;
        // The blaster is the only steam tower given a turret.
        blaster.turret = Turret(blaster);

        // Ganisters
        scr_projectile_ganister flame = Projectile<scr_projectile_ganister>("flame");
        flame.OnHitParticle = hit;
        scr_projectile_volcano lava = Projectile<scr_projectile_volcano>("lava");
        lava.OnHitParticle = blast;
        // Each ganister gets its own four fire points from FirePoints; flame and lava are separate
        // projectiles, lava bursting with the explosion effect.
        scr_tower_ganister ganister = Tower<scr_tower_ganister>("ganister");
        ganister.projectile = flame.gameObject;
        ganister.firepoint = FirePoints(ganister);
        scr_tower_crystalGanister crystalGanister = Tower<scr_tower_crystalGanister>("crystalGanister");
        crystalGanister.projectile = flame.gameObject;
        crystalGanister.firepoint = FirePoints(crystalGanister);
        scr_tower_volcano volcano = Tower<scr_tower_volcano>("volcano");
        volcano.projectile = lava.gameObject;
        volcano.firepoint = FirePoints(volcano);

        // Mushrooms
        GameObject poisonMushroom = Mushroom("poisonMushroom", poisonCloud, blast, 8, 300, 0, 0);
        GameObject capMushroom = Mushroom("capMushroom", poisonCloud, blast, 10, 300, 30, 0);
        GameObject deathMushroom = Mushroom("deathMushroom", poisonCloud, blast, 12, 400, 60, 90);
        // The spore is a genericProjectile with damage type "earth", fired by the mushroom lab and
        // kombucha, which also place poison mushrooms.
        genericProjectile spore = Projectile<genericProjectile>("spore");
        spore.OnHitParticle = poisonCloud;
        spore.dmgType = "earth";
        // mushroom, mushroom2 and deathMushroom each get the matching mushroom template.
        Tower<scr_mushroomFarm>("mushroom").mushroomObj = poisonMushroom;
        Tower<scr_capMushroom>("mushroom2").mushroomObj = capMushroom;
        Tower<scr_deathMushroom>("deathMushroom").mushroomObj = deathMushroom;
        scr_mushroomLab mushroomLab = Tower<scr_mushroomLab>("mushroomLab");
        mushroomLab.mushroomObj = poisonMushroom;
        mushroomLab.projectile = spore.gameObject;
        scr_kombucha kombucha = Tower<scr_kombucha>("kombucha");
        kombucha.mushroomObj = poisonMushroom;
        kombucha.projectile = spore.gameObject;
        // Two catapult parts at x -3 and 3, height 4, each with a weapon point one above it and
        // the spore as projectile, are added to kombucha.turrets, which must already be a list.
        foreach (float x in new float[] { -3, 3 })
        {
            GameObject part = Part(kombucha.gameObject, "catapult", new Vector3(x, 4, 0));
            scr_kombuchaCatapult catapult = part.AddComponent<scr_kombuchaCatapult>();
            catapult.parentObj = kombucha.gameObject;
            catapult.projectile = spore.gameObject;
            catapult.attachmentPointWeapon = Part(part, "attachmentPointWeapon", new Vector3(0, 1, 0));
            kombucha.turrets.Add(part);
        }

        // Eyries
        scrByrd bird = Template("Bird/byrd").AddComponent<scrByrd>();
        bird.projectile = lightning.gameObject;
        bird.attachmentPointWeapon = Part(bird.gameObject, "attachmentPointWeapon", new Vector3(0, -1, 0));
        Tower<scr_Eyrie>("eyrie").bird = bird.gameObject;
        Tower<thunderBirdNest>("thunderNest").bird = bird.gameObject;
    }

    /// <summary>
    /// An enemy: tagged "Mob", with a trigger collider tall enough to meet projectiles flying at
    /// height 2.
    /// </summary>
    static void Mob<T>(string name) where T : baseClass_mob
    {
        // The Animation component is added before the script, and every mob shares the float text
        // and spawn effect templates made in BuildPrefabs.
        GameObject mob = Template(name);
        mob.tag = "Mob";
        Trigger(mob, new Vector3(4, 6, 4));
        mob.AddComponent<Animation>();
        T script = mob.AddComponent<T>();
        script.float_text = prefabFloatText;
        script.sfx_create = prefabMobSpawn;
    }

    /// <summary>
    /// A tower at "Structure/key" with its three attachment points.
    /// </summary>
    static T Tower<T>(string key) where T : class_parentTower
    {
        // The three points sit on the tower's axis at heights 1 (base), 9 (top) and 6 (weapon);
        // several callers read attachmentPointWeapon after this returns.
        GameObject tower = Template("Structure/" + key);
        T script = tower.AddComponent<T>();
        script.attachmentPointBase = Part(tower, "attachmentPointBase", new Vector3(0, 1, 0));
        script.attachmentPointTop = Part(tower, "attachmentPointTop", new Vector3(0, 9, 0));
        script.attachmentPointWeapon = Part(tower, "attachmentPointWeapon", new Vector3(0, 6, 0));
        return script;
    }

    static T Building<T>(string key) where T : class_structure
    {
        return Template("Structure/" + key).AddComponent<T>();
    }

    static T Projectile<T>(string name) where T : class_parentProjectile
    {
        // Every projectile lives under Projectile/ with a 2 by 2 by 2 trigger added before its
        // script.
        GameObject projectile = Template("Projectile/" + name);
        Trigger(projectile, new Vector3(2, 2, 2));
        return projectile.AddComponent<T>();
    }

    static GameObject Mushroom(string name, GameObject cloud, GameObject burst, float area, int poison, float dmg, int stun)
    {
        // The collider from Projectile is reused and widened to 5 by 1 by 5, staying a trigger;
        // par is the mushroom's own ParticleSystem.
        scr_projectileMushroom mushroom = Projectile<scr_projectileMushroom>(name);
        mushroom.GetComponent<Collider>().size = new Vector3(5, 1, 5);
        mushroom.par = mushroom.gameObject.AddComponent<ParticleSystem>();
        mushroom.OnHitParticle = cloud;
        mushroom.DetonationParticle = burst;
        mushroom.areaOfEffect = area;
        mushroom.poisonDur = poison;
        mushroom.dmg_output = dmg;
        mushroom.stunDuration = stun;
        return mushroom.gameObject;
    }

    static void Trigger(GameObject target, Vector3 size)
    {
        Collider collider = target.AddComponent<Collider>();
        collider.size = size;
        collider.isTrigger = true;
    }

    /// <summary>
    /// A one-shot particle effect that ends itself after 5 seconds.
    /// </summary>
    static GameObject Effect(string path)
    {
        // Effect templates carry a ParticleSystem, Debugg and scr_sfxLumbermill; the map's build
        // effect reuses scr_sfxLumbermill alone.
        GameObject effect = Template(path);
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<Debugg>();
        effect.AddComponent<scr_sfxLumbermill>();
        return effect;
    }

    static GameObject FloatText(string path)
    {
        GameObject text = Template(path);
        // The float text uses TextMeshPro, not the TextMeshProUGUI of the canvas texts, and
        // scr_FloatText keeps it as var_text.
        text.AddComponent<scr_FloatText>().var_text = text.AddComponent<TextMeshPro>();
        return text;
    }

    /// <summary>
    /// A world-space bar (scr_hpBar): "mainBar" holds the "bar" whose width shows the value.
    /// </summary>
    static void Bar(string path)
    {
        // hpBar is the RectTransform of the grandchild bar, not of mainBar.
        GameObject bar = Template(path, typeof(RectTransform));
        scr_hpBar script = bar.AddComponent<scr_hpBar>();
        script.mainBar = UI("mainBar", bar.transform);
        script.hpBar = UI("bar", script.mainBar.transform).GetComponent<RectTransform>();
    }

    static Transform Turret(class_parentTower tower)
    {
        // Each call makes a new turret child at height 5, so no two towers share one.
        return Part(tower.gameObject, "turret", new Vector3(0, 5, 0)).transform;
    }

    static ParticleSystem Smoke(class_parentTower tower)
    {
        // Likewise a new smoke child at height 7, returned as its ParticleSystem.
        return Part(tower.gameObject, "smoke", new Vector3(0, 7, 0)).AddComponent<ParticleSystem>();
    }

    /// <summary>
    /// The four fire points of a ganister, one per firing direction (0, 90, 180 and 270 degrees).
    /// </summary>
    static GameObject[] FirePoints(class_parentTower tower)
    {
        // Index follows the positions: firepoint0 at z 2, firepoint1 at x 2, firepoint2 at z -2
        // and firepoint3 at x -2, all at height 2.
        return new GameObject[]
        {
            Part(tower.gameObject, "firepoint0", new Vector3(0, 2, 2)),
            Part(tower.gameObject, "firepoint1", new Vector3(2, 2, 0)),
            Part(tower.gameObject, "firepoint2", new Vector3(0, 2, -2)),
            Part(tower.gameObject, "firepoint3", new Vector3(-2, 2, 0)),
        };
    }
}
