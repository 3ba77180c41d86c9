/*
 * Tests the views laid over the tower by giving each palette entry a known, distinct colour and
 * then reading pixels back from the textures those views draw. Panels and filters are switched on
 * and off with "set guiObjects" commands, and each check runs after enough frames for the view to
 * update. Pixel, AssertColor and Gui are shared by these tests, and Gui is also used by the other
 * test files.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
    // A new game with the small tower.
    void BuildSmallTower()
    {
        NewGame();
        BuildLobbyOfficeAndStairs();
    }

    /// <summary>
    /// GetPixels32 gives the rows one after another, starting at the bottom, so pixel (x, y) sits
    /// at y * width + x. The cast throws if the texture is not a Texture2D.
    /// </summary>
    static Color32 Pixel(Texture t, int x, int y) { return ((Texture2D)t).GetPixels32()[y * t.width + x]; }

    static void AssertColor(Color expected, Color32 actual)
    {
        // Both sides are compared as bytes, so rounding in float channels cannot make equal
        // colours differ. Channels set 0.1 apart stay distinct, since 0.1 * 255 = 25.5 steps.
        Color32 e = expected;
        Assert.Equal((e.r, e.g, e.b, e.a), (actual.r, actual.g, actual.b, actual.a));
    }

    static GameObject Gui(int i) { return Game<menuScript>().guiObjects[i]; }

    [Fact]
    public void AFilterDrawsItsMapIntoTheStatsView()
    {
        BuildSmallTower();
        mapScript map = Game<mapScript>();
        // Entry i gets red i/10, so a pixel shows which entry drew it: red 0.7 means entry 7.
        for (int i = 0; i < map.infoColors.Length; i++) map.infoColors[i] = new Color(i / 10f, 0.5f, 0.5f, 1f);
        Texture view = Game<menuScript>().statsViewGameObject.GetComponent<Renderer>().material.mainTexture;
        host.Run("set guiObjects 32 true");
        host.Run("frames 70");
        Assert.True(Game<menuScript>().statsViewGameObject.activeSelf);
        Assert.Equal(Color.red, Gui(196).GetComponent<Image>().color);
        // The view's pixels use the map's tile coordinates: (130, 11) is the office built by
        // BuildLobbyOfficeAndStairs, and (150, 30) is empty sky, left fully transparent by this
        // filter.
        AssertColor(map.infoColors[7], Pixel(view, 130, 11));
        AssertColor(new Color(0, 0, 0, 0), Pixel(view, 150, 30));
        host.Run("set guiObjects 32 false");
        host.Run("set guiObjects 236 true");
        host.Run("frames 70");
        // The second filter paints the built tile and the empty one alike with entry 8.
        AssertColor(map.infoColors[8], Pixel(view, 130, 11));
        AssertColor(map.infoColors[8], Pixel(view, 150, 30));
        host.Run("set guiObjects 236 false");
        // Switching off the last filter hides the view and turns the button image from red back to
        // black.
        Assert.False(Game<menuScript>().statsViewGameObject.activeSelf);
        Assert.Equal(Color.black, Gui(196).GetComponent<Image>().color);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheMinimapShowsTheTowerAndAClickOnItMovesTheCamera()
    {
        NewGame();
        mapScript map = Game<mapScript>();
        for (int i = 0; i < map.minimapColors.Length; i++) map.minimapColors[i] = new Color(i / 10f, 0.5f, 0.5f, 1f);
        host.Run("set guiObjects 35 true");
        Assert.True(Gui(36).activeSelf);
        BuildLobbyOfficeAndStairs();
        Texture minimap = Game<menuScript>().minimapGameObject.GetComponent<RawImage>().texture;
        AssertColor(map.minimapColors[4], Pixel(minimap, 129, 10));
        AssertColor(map.minimapColors[2], Pixel(minimap, 131, 11));
        Vector3 centre = Gui(38).GetComponent<RectTransform>().position;
        // The pointer goes 60 left of and 60 above the centre of guiObjects[38]. It hovers the
        // minimap, then the same position with button 0 moves the camera to x 90, y 180, leaving z
        // as it was.
        host.Run("mouse " + (centre.x - 60) + " " + (centre.y + 60));
        host.Run("hover minimapGameObject");
        host.Run("mouse " + (centre.x - 60) + " " + (centre.y + 60) + " 0");
        Assert.Equal(new Vector3(90f, 180f, Camera.main.transform.position.z), Camera.main.transform.position);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheMarketPanelShowsTheMarketValues()
    {
        NewGame();
        host.Run("set guiObjects 492 true");
        Assert.True(Gui(491).activeSelf);
        mainScript main = Game<mainScript>();
        // Each bar fills to the market value divided by 50, so a value of 25 shows a half-full
        // bar.
        Assert.Equal(main.markt_office_k / 50f, Gui(493).GetComponent<Image>().fillAmount);
        Assert.Equal(main.markt_shop_m / 50f, Gui(497).GetComponent<Image>().fillAmount);
        Assert.Equal(main.markt_wohnung_g / 50f, Gui(501).GetComponent<Image>().fillAmount);
        host.Run("set guiObjects 492 false");
        Assert.False(Gui(491).activeSelf);
    }

    [Fact]
    public void TypeColoursMarkTheRoomsWhenSwitchedOn()
    {
        BuildSmallTower();
        typColorScript colour = Game<mapScript>().mapObjectScript[130, 11].GetComponentInChildren<typColorScript>();
        Assert.Same(colour.col_materials[3], colour.GetComponent<MeshRenderer>().material);
        Assert.False(colour.GetComponent<MeshRenderer>().enabled);
        host.Run("key I");
        Assert.True(Gui(208).GetComponent<Toggle>().isOn);
        Assert.True(colour.GetComponent<MeshRenderer>().enabled);
        Assert.Empty(Engine.exceptions);
    }
}
