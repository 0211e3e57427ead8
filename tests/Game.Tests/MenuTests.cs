using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SettingsMenuEnablesTheChosenToolAndCloses()
    {
        MainCamera();
        Player();
        var tools = new GameObject("GameObjects");
        var colors = Disabled<Colors>(new GameObject("Color tool"));
        colors.transform.parent = tools.transform;
        var menu = new GameObject("Menu").AddComponent<Funct>();
        menu.Textures = Button("Textures", 0.9f, 5f).gameObject;
        menu.Auduo = menu.Camer = menu.Cars = menu.characterPlayer = menu.Display = menu.game = menu.Terrains = new GameObject("Other tools");
        menu.GameObjects = tools;
        Host.Frame();

        Input.Key(KeyCode.Q);
        Host.Frame();
        Assert.Contains("Game Object", GUI.Shown);
        Click("Game Object");
        Assert.Contains("Shatter", GUI.Shown);
        Click("Color");

        Assert.True(colors.enabled);
        Host.Frame();
        Assert.Empty(GUI.Shown.FindAll(t => t == "Back"));
        Assert.Equal(0.5f, menu.Textures.transform.position.y);
    }
}
