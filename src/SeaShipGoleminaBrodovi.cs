/// <summary>
/// Sizes and places the ship and button GUI textures once at startup, scaling every pixel value
/// from the current screen resolution so the layout fits the display. Start looks up each object by
/// name and skips any name the scene lacks, because a null GameObject converts to false. Each ship
/// has an upright and a turned form, and both sides of each form are whole multiples of one grid
/// cell, height / 9.4117. The buttons get a size and, for most, an offset from the right screen
/// edge. Only the pixel inset changes; the transform position keeps whatever the scene gave it.
/// </summary>
[System.Serializable]
public class SeaShipGoleminaBrodovi : UnityEngine.MonoBehaviour
{
    public SeaShipGoleminaBrodovi() {}
    public void Start()
    {
        // Each block below reads the inset, changes one field and writes it back before reading
        // again, so a field set earlier survives into the next read. The ships' x and y are not
        // set here; SeaShipRandom.Naredi sets them.
        if (UnityEngine.GameObject.Find("Brodoj0001"))
        {
            // Ship width is one grid cell: at a screen height of 640, 640 / 9.4117 is about 68 px.
            // pixelInset is a Rect struct, so it is copied, changed and assigned back; changing
            // the copy alone would not move the texture.
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset;
            // Two cells tall: 640 / 4.70588 = 136 px, twice the 68 px width.
            inset.height = UnityEngine.Screen.height / 4.70588f;
            UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0002"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset;
            // Three cells tall: 640 / 3.13725 = 204 px. Brodoj0003 below gets the same size.
            inset.height = UnityEngine.Screen.height / 3.13725f;
            UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0003"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 3.13725f;
            UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0004"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset;
            // Four cells tall: 640 / 2.35294 = 272 px.
            inset.height = UnityEngine.Screen.height / 2.35294f;
            UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0005"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset;
            // Five cells tall: 640 / 1.88235 = 340 px, the longest ship.
            inset.height = UnityEngine.Screen.height / 1.88235f;
            UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset = inset;
        }
			
        // The turned forms swap the two sides. Width takes the ship's length in cells and height
        // is one cell, 640 / 9.411765 ≈ 68 px, so each form lies flat across the grid.
        if (UnityEngine.GameObject.Find("Brodoj0001svrten"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset;
            // Two cells wide, 136 px at a height of 640, matching the upright Brodoj0001.
            inset.width = UnityEngine.Screen.height / 4.70588f;
            UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0002svrten"))
        {
            // Three cells long, the same 204 px at a height of 640 as the upright form.
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 3.13725f;
            UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0003svrten"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset;
            // The divisor 3.1372 gives about 204 px at a height of 640, within a fraction of a
            // pixel of the upright Brodoj0003.
            inset.width = UnityEngine.Screen.height / 3.1372f;
            UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0004svrten"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset;
            // About 272 px at a height of 640: four cells, the turned length of Brodoj0004.
            inset.width = UnityEngine.Screen.height / 2.353f;
            UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("Brodoj0005svrten"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset;
            // About 340 px at a height of 640: five cells.
            inset.width = UnityEngine.Screen.height / 1.882f;
            UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset = inset;
        }
		
        // BtnManu only gets a size, and its x and y stay as set in the scene. Width follows screen
        // width and height follows screen height, so the button's shape changes with the aspect
        // ratio: at 1024 by 640 it is 96 by 90 px.
        if (UnityEngine.GameObject.Find("BtnManu"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.width / 10.6666f;
            UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 7.1111f;
            UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("BtnOK"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            // x is counted back from the right edge by an amount based on height. At a height of
            // 640 that amount is 640 / 8.88 ≈ 72 px, so the inset starts about 72 px left of the
            // screen width.
            inset.x = UnityEngine.Screen.width - UnityEngine.Screen.height / 8.88f;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            // y is 640 / 16 = 40 px at a height of 640.
            inset.y = UnityEngine.Screen.height / 16f;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            // Width and height share one divisor, so the button stays square: about 107 px per
            // side at a height of 640.
            inset.width = UnityEngine.Screen.height / 6f;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 6f;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = inset;
        }
        // OK1 gets exactly the same x, y and size as BtnOK, so the two cover the same rectangle.
        if (UnityEngine.GameObject.Find("OK1"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            inset.x = UnityEngine.Screen.width - UnityEngine.Screen.height / 8.88f;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            inset.y = UnityEngine.Screen.height / 16f;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 6f;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 6f;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = inset;
        }
        if (UnityEngine.GameObject.Find("BtnRandom"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            // Same y and square size as BtnOK, but x is 640 / 3.2 = 200 px back from the right
            // edge at a height of 640. Its right side then ends near width − 93, left of BtnOK's
            // start at width − 72.
            inset.x = UnityEngine.Screen.width - UnityEngine.Screen.height / 3.2f;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            inset.y = UnityEngine.Screen.height / 16f;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 6f;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 6f;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = inset;
        }
        // The exit button sits high on the screen. At a height of 640, y = 640 / 1.25 = 512 px, x
        // is about 121 px back from the right edge, and its square side is 640 / 6.7272 ≈ 95 px.
        if (UnityEngine.GameObject.Find("exit button"))
        {
            UnityEngine.Rect inset = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            inset.x = UnityEngine.Screen.width - UnityEngine.Screen.height / 5.271f;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            inset.y = UnityEngine.Screen.height / 1.25f;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            inset.width = UnityEngine.Screen.height / 6.7272f;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = inset;
            inset = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            inset.height = UnityEngine.Screen.height / 6.7272f;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = inset;
        }
    }
    public void Main() {}
}
