/*
 * Checks the play scripts by putting player, enemy and UI pieces on bare objects, then pressing
 * keys, touching them with tagged triggers and advancing time. Ship and Player build the two
 * setups that several checks share. Ship gives a bullet prefab with speed 10 and delay 1. Player
 * gives a Vida with damage 30, 0.5 s of invulnerability and seven marker objects for hearts and
 * ultimate charges. Saved values are checked by reading PlayerPrefs after Boot starts a new scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 4, 11 to 14, 17, 20 and 21: coins, the ship, the fight, the boss ending and the controls.</summary>
public class PlayTests : GameTest
{
    static readonly KeyCode[] Konami =
    {
        KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.LeftArrow,
        KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.B, KeyCode.A, KeyCode.Return,
    };

    /// <summary>A tagged object on (x, y), and time for a fixed step to see it touch.</summary>
    static void Hit(string tag, float x = 0f, float y = 0f)
    {
        Touch(tag, x, y);
        // 0.05 s lets a fixed step run, so the trigger from Touch meets whatever stands at (x, y).
        Engine.Run(0.05f);
    }

    static MovementMainCharacter Ship()
    {
        var ship = Make<MovementMainCharacter>();
        ship.rb2D = ship.gameObject.AddComponent<Rigidbody2D>();
        ship.BulletPrefab = Prefab("bullet", typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(MovimientoBala));
        ship.BulletPrefab.GetComponent<MovimientoBala>().Speed = 10f;
        ship.BulletPrefab.GetComponent<MovimientoBala>().delay = 1f;
        return ship;
    }

    static Vida Player()
    {
        var player = Make<Vida>();
        player.gameObject.AddComponent<BoxCollider2D>();
        // The hearts and ultimate markers are plain objects whose active state the checks read.
        player.sprites = new Sprite[0];
        player.daño = 30f;
        player.tiempoInmortal = 0.5f;
        player.corazon1 = new GameObject("corazon1");
        player.corazon2 = new GameObject("corazon2");
        player.corazon3 = new GameObject("corazon3");
        player.ulti1 = new GameObject("ulti1");
        player.ulti2 = new GameObject("ulti2");
        player.ulti3 = new GameObject("ulti3");
        player.ulti4 = new GameObject("ulti4");
        return player;
    }

    [Fact]
    public void TouchedCoinsAreCountedAndSavedAndTheSpawnerFillsItsArea()
    {
        PlayerPrefs.SetInt("score", 5);
        var player = Make<countercoins>("jugador");
        player.gameObject.AddComponent<BoxCollider2D>();
        player.scoreText = Make<Text>();
        var spawner = Make<monedas>(x: 10f, y: 10f);
        spawner.gameObject.AddComponent<BoxCollider2D>();
        spawner.prefab = Prefab("coins", typeof(BoxCollider2D));
        (spawner.MinX, spawner.MaxX, spawner.MinY, spawner.MaxY, spawner.clon) = (-3f, -2f, 2f, 3f, 1f);
        Frame();
        // The saved 5 is shown on the first frame.
        Assert.Equal("Monedas = 5", player.scoreText.text);

        Engine.Run(1f);
        var coin = Tagged("coins").Single().transform.position;
        // With clon 1, exactly one coin exists after 1 s, inside the MinX..MaxX and MinY..MaxY
        // box.
        Assert.InRange(coin.x, -3f, -2f);
        Assert.InRange(coin.y, 2f, 3f);

        // Standing on the coin adds one, taking the count from 5 to 6.
        player.transform.position = coin;
        Engine.Run(0.05f);
        Assert.Equal("Monedas = 6", player.scoreText.text);

        player.transform.position = spawner.transform.position;
        Engine.Run(0.05f);
        // Touching the spawner itself removes it, and two more seconds bring no new coin.
        Assert.True(spawner == null);
        Engine.Run(2f);
        Assert.Single(Tagged("coins"));

        Engine.Boot("juego");
        // The 6 survives a fresh Boot, so the count was saved.
        Assert.Equal(6, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void ResetSceneSavesZeroCoins()
    {
        PlayerPrefs.SetInt("score", 9);
        Make<ceromonedas>();
        // By 1.05 s ceromonedas has saved 0 over the 9.
        Engine.Run(1.05f);

        Engine.Boot("menu");
        Assert.Equal(0, PlayerPrefs.GetInt("score", -1));
    }

    [Fact]
    public void ShipMovesAndFiresBulletsThatFlyUpAndExpire()
    {
        var ship = Ship();
        Input.PressKey(KeyCode.RightArrow);
        Engine.Run(1f);
        Input.ReleaseKey(KeyCode.RightArrow);
        // One second of right arrow moves the ship about 5 units.
        AssertNear(new Vector3(5f, 0f, 0f), ship.transform.position, 0.15f);

        Input.PressKey(KeyCode.Space);
        Engine.Run(0.4f);
        var bullet = Tagged("bullet").Single();
        float y = bullet.transform.position.y;
        Engine.Run(0.2f);
        Input.ReleaseKey(KeyCode.Space);
        // Holding space gives one bullet by 0.4 s and two by 0.6 s; the first climbs about 2 in
        // 0.2 s, which matches speed 10.
        Assert.Equal(2, Tagged("bullet").Length);
        Assert.InRange(bullet.transform.position.y - y, 1.8f, 2.2f);

        Engine.Run(0.5f);
        Assert.True(bullet == null);
        // About 1.1 s after space was pressed, the first bullet is gone, in line with its delay of
        // 1, while the second remains.
        Assert.Single(Tagged("bullet"));

        var heart = Make<movcorazon>();
        heart.speed = 2f;
        Input.PressKey(KeyCode.UpArrow);
        Input.PressKey(KeyCode.A);
        Engine.Run(1f);
        // Up with A for 1 s at speed 2 moves the heart to (-2, 2): A goes left and up goes up.
        AssertNear(new Vector3(-2f, 2f, 0f), heart.transform.position);
    }

    [Fact]
    public void BulletsSpecialsAndBoomerangsHurtTheEnemyWithOneInvulnerability()
    {
        var enemy = Make<VidaEnemigo>(y: 3f);
        enemy.gameObject.AddComponent<BoxCollider2D>();
        enemy.daño = 20f;
        var bar = Make<contadorvida>();
        bar.transform.localScale = new Vector3(4f, 1f, 1f);
        bar.vidaEnemigoScript = enemy;
        bar.velocidadEncogimiento = 60f;
        Ship();
        Press(KeyCode.Space);
        Engine.Run(0.5f);
        // The ship's bullet flies up from the origin to the enemy at y 3 and takes 20, leaving 80.
        Assert.Equal(80f, enemy.actualVida);

        Hit("attack2", 0f, 3f);
        // An attack2 right after the bullet changes nothing, because the enemy is still
        // invulnerable.
        Assert.Equal(80f, enemy.actualVida);
        Engine.Run(1f);
        Hit("Boomerang", 0f, 3f);
        // A second later a Boomerang takes 5, and after another second an attack2 takes 10.
        Assert.Equal(75f, enemy.actualVida);
        Engine.Run(1f);
        Hit("attack2", 0f, 3f);
        Assert.Equal(65f, enemy.actualVida);
        // The bar's width follows health: 4 × 65 / 100 = 2.6.
        Assert.Equal(2.6f, bar.transform.localScale.x, 0.01f);
    }

    [Fact]
    public void EnemyBelowOneLoadsWinAndAtZeroDies()
    {
        var enemy = Make<VidaEnemigo>();
        Make<Ganaste>().vidaEnemigo = enemy;
        Frame();
        enemy.actualVida = 0.5f;
        Frame();
        // Health 0.5, below 1, makes Ganaste load "Win".
        Assert.Equal("Win", Scene);

        Engine.Boot("test");
        enemy = Make<VidaEnemigo>();
        var bar = Make<contadorvida>();
        bar.vidaEnemigoScript = enemy;
        Frame();
        enemy.actualVida = 0f;
        Frame();
        // At 0 the enemy is destroyed, the bar is hidden and "pantallacargajuego1" loads.
        Assert.Equal("pantallacargajuego1", Scene);
        Assert.True(enemy == null);
        Assert.False(bar.gameObject.activeSelf);
    }

    [Fact]
    public void EnemyBulletsHurtThePlayerHideHeartsAndKillIt()
    {
        var player = Player();
        var bullet = Make<Rigidbody2D>("Bulletenemy", y: 3f);
        bullet.gameObject.AddComponent<BoxCollider2D>();
        bullet.velocity = new Vector2(0f, -10f);
        Engine.Run(0.3f);
        // The bullet falls at 10 per second from y 3 and reaches the player within 0.3 s; damage
        // 30 takes 100 to 70 and hides the third heart.
        Assert.Equal(70f, player.actualVida);
        Assert.Equal((true, true, false), (player.corazon1.activeSelf, player.corazon2.activeSelf, player.corazon3.activeSelf));

        Hit("Bulletenemy");
        Assert.Equal(70f, player.actualVida);
        Engine.Run(0.5f);
        // Inside tiempoInmortal 0.5 the hit above did nothing; after 0.5 s this hit takes 70 to 40
        // and hides the second heart.
        Hit("Bulletenemy");
        Assert.Equal(40f, player.actualVida);
        Assert.False(player.corazon2.activeSelf);
        Engine.Run(0.5f);
        Hit("Bulletenemy");
        Engine.Run(0.5f);
        // At 10 health the scene is still "test"; the fourth hit takes health below zero, hides
        // the first heart and loads "pantallacargajuego2".
        Assert.Equal("test", Scene);
        Hit("Bulletenemy");
        Assert.False(player.corazon1.activeSelf);
        Assert.Equal("pantallacargajuego2", Scene);
    }

    [Fact]
    public void HealthBarAndTextFollowTheHeartAndItLosesAtZero()
    {
        var heart = Make<vidacora>();
        heart.gameObject.AddComponent<BoxCollider2D>();
        heart.daño = 25f;
        heart.tiempoInmortal = 0.1f;
        heart.vidajuego = Make<Text>();
        heart.healthBar = Make<HealthBar>();
        heart.healthBar.slider = Make<Slider>();
        Frame();
        Assert.Equal("100/100", heart.vidajuego.text);
        Assert.Equal((100f, 100f), (heart.healthBar.slider.maxValue, heart.healthBar.slider.value));

        Hit("Bulletenemy");
        // One hit of 25 gives the text "75/100" and a slider value of 75.
        Assert.Equal("75/100", heart.vidajuego.text);
        Assert.Equal(75f, heart.healthBar.slider.value);
        // Each loop waits 0.1 s, the immortality time, before hitting; three more hits of 25 reach
        // 0 and load "LoseSolvolia".
        for (int i = 0; i < 3; i++)
        {
            Engine.Run(0.1f);
            Hit("Bulletenemy");
        }
        Assert.Equal("LoseSolvolia", Scene);
    }

    [Fact]
    public void FruitsChargeTheUltimateThatXSpawnsBesideThePlayer()
    {
        var player = Player();
        player.prefab = Prefab("attack2", typeof(attack2));
        (player.distanceX, player.distanceY) = (1f, 2f);
        Hit("fruits");
        Hit("fruits");
        // Each fruit adds one charge and shows its marker: two fruits turn on ulti1 and ulti2.
        Assert.Equal(2, player.attack2);
        Assert.Equal((true, true, false), (player.ulti1.activeSelf, player.ulti2.activeSelf, player.ulti3.activeSelf));

        Press(KeyCode.X);
        Press(KeyCode.X);
        Press(KeyCode.X);
        // Three presses with two charges spend both, and the third has nothing to spend; two
        // attacks exist, the second turned 90° about z.
        Assert.Equal(0, player.attack2);
        Assert.False(player.ulti1.activeSelf);
        var attacks = Tagged("attack2");
        Assert.Equal(2, attacks.Length);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0f, 0f, 90f), attacks[1].transform.rotation) < 0.1f);

        player.transform.position = new Vector3(3f, 0f, 0f);
        Frame();
        // With the player at x 3, the newest attack sits at the player plus (distanceX,
        // distanceY), which is (4, 2), while the first stays at (1, 2).
        AssertNear(new Vector3(4f, 2f, 0f), attacks[1].transform.position);
        AssertNear(new Vector3(1f, 2f, 0f), attacks[0].transform.position);
        Engine.Run(5f);
        Assert.Empty(Tagged("attack2"));
    }

    [Fact]
    public void CSpawnsTheExtraAttackBesideItsReferenceAfterItsCooldown()
    {
        var extra = Make<ataqueextra>();
        extra.prefab = Prefab("extra");
        extra.objetoReferencia = Touch("reference", 1f, 1f);
        extra.distanciaX = 2f;
        extra.delayEntreInstancias = 1f;
        Press(KeyCode.C);
        // The first press falls inside the 1 s cooldown and spawns nothing.
        Assert.Empty(Tagged("extra"));

        Engine.Run(1f);
        Press(KeyCode.C);
        Press(KeyCode.C);
        // After the cooldown, one press spawns at the reference (1, 1) plus distanciaX 2, which is
        // (3, 1); the press right after it adds nothing.
        AssertNear(new Vector3(3f, 1f, 0f), Tagged("extra").Single().transform.position);
    }

    [Fact]
    public void ThirdAttackRunsRightSpawnsRisingShotsThenTurnsBackAndExpires()
    {
        var mover = Make<Rigidbody2D>().gameObject.AddComponent<movimientobullet3>();
        mover.objetoReferencia = mover.gameObject;
        mover.prefab = Prefab("shot", typeof(movimientobullet3prefab));
        mover.prefab.GetComponent<movimientobullet3prefab>().delay = 3f;
        Press(KeyCode.C);
        var idle = Make<Rigidbody2D>().gameObject.AddComponent<movimientobullet3>();
        var shot = Tagged("shot").Single();
        // The shot appears 1 to the right of the reference at the origin.
        AssertNear(new Vector3(1f, 0f, 0f), shot.transform.position);

        Engine.Run(2f);
        // The shot climbs to about y 10 by 2 s, is back near 5 at 3 s (its delay) and is gone by
        // 3.1 s.
        Assert.Equal(10f, shot.transform.position.y, 0.2f);
        Engine.Run(1f);
        Assert.Equal(5f, shot.transform.position.y, 0.2f);
        Engine.Run(0.1f);
        Assert.True(shot == null);

        // The idle mover was built after the press, yet both movers stand near x 9.95, so the run
        // to the right does not wait for C.
        Engine.Run(6.85f);
        Assert.Equal(9.95f, mover.transform.position.x, 0.1f);
        Assert.Equal(9.95f, idle.transform.position.x, 0.1f);
        Engine.Run(1.05f);
        // About a second later the mover has turned back to x 8, and about 3 s after that it is
        // gone.
        Assert.Equal(8f, mover.transform.position.x, 0.1f);
        Engine.Run(3.1f);
        Assert.True(mover == null);
    }

    [Fact]
    public void BossEndingSavesQuitsAndChangesTheNextBossScene()
    {
        BYEBYE BossScene()
        {
            var bye = Make<BYEBYE>();
            bye.boton = new GameObject("boton");
            bye.targetObject = Make<SpriteRenderer>().gameObject;
            bye.newSprite = new Sprite();
            bye.moveableObject = new GameObject("darek");
            Frame();
            return bye;
        }
        // The first pass shows the boss scene before the ending: the button is shown and darek is
        // at y 0.
        var before = BossScene();
        Assert.True(before.boton.activeSelf);
        Assert.Equal(0f, before.moveableObject.transform.position.y);

        Engine.Boot("ending");
        Make<muertedarek>();
        // muertedarek quits between 39.9 s and 40.1 s.
        Engine.Run(39.9f);
        Assert.False(Engine.HasQuit);
        Engine.Run(0.2f);
        Assert.True(Engine.HasQuit);

        Engine.Boot("boss");
        // Built again after a Boot, BYEBYE must find the ending recorded: darek is moved to y
        // 2000, the button is hidden and the new sprite is on the target.
        var after = BossScene();
        Assert.Equal(2000f, after.moveableObject.transform.position.y);
        Assert.False(after.boton.activeSelf);
        Assert.Same(after.newSprite, after.targetObject.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void SecretCodeLoadsTheSecretEndingAndAWrongKeyStartsOver()
    {
        Make<codigokonami>();
        // The first five keys, a wrong Space and then the other six must load nothing, so the
        // wrong key makes the code start over.
        foreach (var key in Konami.Take(5).Append(KeyCode.Space).Concat(Konami.Skip(5)))
        {
            Press(key);
        }
        Assert.Equal("test", Scene);

        foreach (var key in Konami)
        {
            Press(key);
        }
        Assert.Equal("SecretEnding", Scene);
    }

    [Fact]
    public void CameraHeightFollowsWheelKeysAndButtonsWithinItsBounds()
    {
        var camera = Make<cameracontrol>(y: 5f);
        camera.upButton = Make<Button>();
        camera.downButton = Make<Button>();
        camera.buttonDownSpeed = 2f;
        Frame();

        Input.ScrollWheel(1f);
        Frame();
        // Scrolling +1 from y 5 gives 10, one second of down arrow gives 8, and a down-button
        // click moves 2 at once, to 6.
        Assert.Equal(10f, camera.transform.position.y);
        Input.PressKey(KeyCode.DownArrow);
        Engine.Run(1f);
        Input.ReleaseKey(KeyCode.DownArrow);
        Assert.Equal(8f, camera.transform.position.y, 0.01f);
        camera.downButton.onClick.Invoke();
        Assert.Equal(6f, camera.transform.position.y, 0.001f);

        // Scrolling -5 from 6 stops at 1, and an up-button click moves 2, to 2.
        Input.ScrollWheel(-5f);
        Frame();
        Assert.Equal(1f, camera.transform.position.y);
        camera.upButton.onClick.Invoke();
        Assert.Equal(2f, camera.transform.position.y, 0.001f);
    }
}
