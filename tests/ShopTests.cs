/*
 * Tests the shop components: a Comprar purchase button that spends the "score" PlayerPrefs value
 * and sets its own flag key, plus the equip buttons and skin displays for the character, stage,
 * bullet and enemy. The helpers build each component with Make and wire its fields. Comprar's
 * fields are assigned directly, while the equip types are wired through reflection, since they all
 * declare fields named myButton, myText and skin. Each test seeds or reads PlayerPrefs and calls
 * Frame before checking startup state. It then clicks buttons through onClick.Invoke and checks
 * the saved keys, label texts, shown sprites and scales.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 5 to 9: buying, and equipping character, stage, bullet and enemy skins.</summary>
public class ShopTests : GameTest
{
    /// <summary>
    /// The item's boton is the GameObject of its own button, so boton.activeSelf tells whether the
    /// purchase button is hidden.
    /// </summary>
    static Comprar Item(string flag, int price)
    {
        var item = Make<Comprar>();
        item.button = Make<Button>();
        item.boton = item.button.gameObject;
        item.nombreVariableComprado = flag;
        item.precio = price;
        return item;
    }

    /// <summary>
    /// Each entry is a distinct new Sprite, so Assert.Same can tell which index is shown.
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(_ => new Sprite()).ToArray();

    /// <summary>
    /// T must declare public fields named myButton, myText and skin; otherwise GetField returns
    /// null and the SetValue call throws. Skin numbers are 1-based: buttons[i] gets skin i + 1, so
    /// buttons[1] stands for skin 2.
    /// </summary>
    static (T[] buttons, Text[] labels) Buttons<T>(int count) where T : MonoBehaviour
    {
        var buttons = new T[count];
        var labels = new Text[count];
        for (int i = 0; i < count; i++)
        {
            buttons[i] = Make<T>();
            labels[i] = Make<Text>();
            typeof(T).GetField("myButton").SetValue(buttons[i], Make<Button>());
            typeof(T).GetField("myText").SetValue(buttons[i], labels[i]);
            typeof(T).GetField("skin").SetValue(buttons[i], i + 1);
        }
        return (buttons, labels);
    }

    /// <summary>
    /// Reads myButton back by reflection, because Buttons stores the button only in that field.
    /// </summary>
    static Button ButtonOf(MonoBehaviour equip) => (Button)equip.GetType().GetField("myButton").GetValue(equip);

    [Fact]
    public void PurchasePaysOnceHidesTheButtonAndIsKeptAfterARestart()
    {
        PlayerPrefs.SetInt("score", 12);
        var item = Item("skin2", 10);
        Frame();

        // Two clicks with 12 coins on a price-10 item leave 12 - 10 = 2, so the second click
        // charges nothing.
        item.button.onClick.Invoke();
        item.button.onClick.Invoke();
        Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("skin2"));
        Assert.False(item.boton.activeSelf);

        // A fresh item with the same flag and price is built after Engine.Boot; the saved skin2
        // flag must still hide it, and the score must stay at 2.
        Engine.Boot("tienda");
        item = Item("skin2", 10);
        Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("score"));
        Assert.False(item.boton.activeSelf);
    }

    [Fact]
    public void PurchaseWithTooFewCoinsChangesNothing()
    {
        PlayerPrefs.SetInt("score", 9);
        var item = Item("skin2", 10);
        Frame();

        item.button.onClick.Invoke();
        // Checks run after Engine.Run(1.1f) rather than right after the click; 9 coins against a
        // price of 10 must leave the score at 9, the flag at 0 and the button shown.
        Engine.Run(1.1f);
        Assert.Equal(9, PlayerPrefs.GetInt("score"));
        Assert.Equal(0, PlayerPrefs.GetInt("skin2"));
        Assert.True(item.boton.activeSelf);
    }

    [Fact]
    public void CoinsStayPaidWithTwoItemsInTheShop()
    {
        PlayerPrefs.SetInt("score", 30);
        var bought = Item("skin2", 10);
        // A second, unbought item with the same price stays in the scene; after Engine.Run(3f) the
        // score must read 30 - 10 = 20, so it took no coins.
        Item("skin3", 10);
        Frame();

        bought.button.onClick.Invoke();
        Engine.Run(3f);
        Assert.Equal(20, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("skin2"));
    }

    [Fact]
    public void CharacterSkinIsEquippedAndShownWithItsScale()
    {
        var (buttons, labels) = Buttons<EquiparSkin>(3);
        Frame();
        // Before any click, only skin 1 is labelled "S".
        Assert.Equal(new[] { "S", "N", "N" }, labels.Select(l => l.text));

        ButtonOf(buttons[1]).onClick.Invoke();
        Frame();
        // Clicking skin 2 saves it under SavedNumber, moves the "S" label to it and disables only
        // its button.
        Assert.Equal(2, PlayerPrefs.GetInt("SavedNumber"));
        Assert.Equal(new[] { "N", "S", "N" }, labels.Select(l => l.text));
        Assert.Equal(new[] { true, false, true }, buttons.Select(b => ButtonOf(b).interactable));

        // ElegirSkin and Vida share the same arrays; with skin 2 saved, both must show sprites[1]
        // at (scaleX[1], scaleY[1], 1) = (2, 5, 1).
        var skin = Make<SpriteRenderer>().gameObject.AddComponent<ElegirSkin>();
        skin.sprites = Sprites(3);
        skin.scaleX = new[] { 1f, 2f, 3f };
        skin.scaleY = new[] { 4f, 5f, 6f };
        var player = Make<SpriteRenderer>().gameObject.AddComponent<Vida>();
        player.sprites = skin.sprites;
        player.scaleX = skin.scaleX;
        player.scaleY = skin.scaleY;
        player.corazon1 = player.corazon2 = player.corazon3 = new GameObject("heart");
        player.ulti1 = player.ulti2 = player.ulti3 = player.ulti4 = new GameObject("ulti");
        Frame();
        foreach (var shown in new MonoBehaviour[] { skin, player })
        {
            Assert.Same(skin.sprites[1], shown.GetComponent<SpriteRenderer>().sprite);
            AssertNear(new Vector3(2f, 5f, 1f), shown.transform.localScale);
        }

        // The scale setters take a 1-based skin number: SetScaleX(7, 2) changes the equipped skin
        // 2 at once, while SetScaleY(8, 1) only changes skin 1, so the scale reads (7, 5, 1).
        skin.SetScaleX(7f, 2);
        skin.SetScaleY(8f, 1);
        AssertNear(new Vector3(7f, 5f, 1f), skin.transform.localScale);
        // ChangeSprite is 1-based too: 3 is saved and sprites[2] is shown.
        skin.ChangeSprite(3);
        Assert.Equal(3, PlayerPrefs.GetInt("SavedNumber"));
        Assert.Same(skin.sprites[2], skin.GetComponent<SpriteRenderer>().sprite);
        skin.MoveToPosition(new Vector3(1f, 2f, 3f));
        AssertNear(new Vector3(1f, 2f, 3f), skin.transform.position);
    }

    [Fact]
    public void StageSkinIsEquippedUnderItsOwnKey()
    {
        var (buttons, labels) = Buttons<EquiparskinEscenario>(2);
        Frame();
        Assert.Equal(new[] { "S", "N" }, labels.Select(l => l.text));

        ButtonOf(buttons[1]).onClick.Invoke();
        Frame();
        // The stage choice is saved under SavedNumberE, and the character's SavedNumber stays 0.
        Assert.Equal(2, PlayerPrefs.GetInt("SavedNumberE"));
        Assert.Equal(0, PlayerPrefs.GetInt("SavedNumber"));
        Assert.Equal(new[] { "N", "S" }, labels.Select(l => l.text));

        var stage = Make<SpriteRenderer>().gameObject.AddComponent<Equiparescenario>();
        stage.sprites = Sprites(2);
        stage.scaleX = new[] { 1f, 2f };
        stage.scaleY = new[] { 3f, 4f };
        Frame();
        Assert.Same(stage.sprites[1], stage.GetComponent<SpriteRenderer>().sprite);
        AssertNear(new Vector3(2f, 4f, 1f), stage.transform.localScale);

        // With skin 2 equipped, SetScaleY(9, 2) gives (2, 9, 1), while SetScaleX(9, 1) only stores
        // skin 1's X. ChangeSprite(1) then applies it as (9, scaleY[0], 1) = (9, 3, 1).
        stage.SetScaleY(9f, 2);
        stage.SetScaleX(9f, 1);
        AssertNear(new Vector3(2f, 9f, 1f), stage.transform.localScale);
        stage.ChangeSprite(1);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedNumberE"));
        AssertNear(new Vector3(9f, 3f, 1f), stage.transform.localScale);
    }

    [Fact]
    public void BulletSkinIsSelectedAndShown()
    {
        var (buttons, labels) = Buttons<Equiparskinattack>(2);
        Frame();
        // Bullet buttons use "Seleccionado" and "Seleccionable" labels instead of "S" and "N".
        Assert.Equal(new[] { "Seleccionado", "Seleccionable" }, labels.Select(l => l.text));

        ButtonOf(buttons[1]).onClick.Invoke();
        // No Frame runs between the click and these checks, so the save and the label change must
        // happen during the click itself.
        Assert.Equal(2, PlayerPrefs.GetInt("SavedNumberbullet"));
        Assert.Equal("Seleccionado", labels[1].text);

        // skinattack holds separate numbered sprite and scale fields rather than arrays; skin 2
        // with an X of 0.5 must show as (0.5, 1, 1).
        var bullet = Make<SpriteRenderer>().gameObject.AddComponent<skinattack>();
        bullet.sprite2 = new Sprite();
        bullet.sprite2ScaleX = 0.5f;
        bullet.sprite8 = new Sprite();
        bullet.sprite8ScaleY = 3f;
        Frame();
        Assert.Same(bullet.sprite2, bullet.GetComponent<SpriteRenderer>().sprite);
        AssertNear(new Vector3(0.5f, 1f, 1f), bullet.transform.localScale);

        bullet.ChangeSprite(8);
        Assert.Same(bullet.sprite8, bullet.GetComponent<SpriteRenderer>().sprite);
        AssertNear(new Vector3(1f, 3f, 1f), bullet.transform.localScale);
    }

    [Fact]
    public void EnemySkinIsSelectedShownAndOnlyTheChosenOneResized()
    {
        var (buttons, labels) = Buttons<Equiparskinenemy>(3);
        Frame();
        ButtonOf(buttons[2]).onClick.Invoke();
        Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("SavedNumberenemy"));
        Assert.Equal(new[] { "Seleccionable", "Seleccionable", "Seleccionado" }, labels.Select(l => l.text));

        var enemy = Make<SpriteRenderer>().gameObject.AddComponent<skinenemy>();
        enemy.sprite3 = new Sprite();
        enemy.sprite10 = new Sprite();
        Frame();
        Assert.Same(enemy.sprite3, enemy.GetComponent<SpriteRenderer>().sprite);

        // Skin 3 is shown, so setting skin 2's X leaves the scale at one, while setting skin 3's Y
        // gives (1, 4, 1).
        enemy.SetSprite2ScaleX(2f);
        AssertNear(Vector3.one, enemy.transform.localScale);
        enemy.SetSprite3ScaleY(4f);
        AssertNear(new Vector3(1f, 4f, 1f), enemy.transform.localScale);

        // After switching to skin 10, its X of 5 applies at once and skin 3's Y of 4 does not
        // carry over, giving (5, 1, 1).
        enemy.ChangeSprite(10);
        enemy.SetSprite10ScaleX(5f);
        Assert.Same(enemy.sprite10, enemy.GetComponent<SpriteRenderer>().sprite);
        AssertNear(new Vector3(5f, 1f, 1f), enemy.transform.localScale);
    }
}
