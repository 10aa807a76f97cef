/// <summary>
/// Places the ten ship textures for one of five preset fleet layouts and moves to the next layout
/// each time the random button is tapped. Each Kordinati method fills three parallel arrays,
/// indexed like the name list in Naredi, with pixel coordinates scaled by screen height and a
/// show-or-hide x position. Naredi picks the method that matches brojac and writes the arrays into
/// the scene. Start loads layout 4 first and then sets brojac to 1. Update applies the current
/// layout on each tap, then advances the counter and wraps it from 6 back to 1.
/// </summary>
[System.Serializable]
public class SeaShipRandom : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Number of the layout the next tap applies. After Start it runs from 1 to 5; the value 6
    /// lasts only until Update wraps it.
    /// </summary>
    public int brojac;
    /// <summary>
    /// Indices 0 to 4 are the upright ships and 5 to 9 their turned forms, matching the ime array
    /// in Naredi. PiksX and PiksY become the inset's x and y in pixels.
    /// </summary>
    public float[] PiksX = new float[10];
    public float[] PiksY = new float[10];
    /// <summary>
    /// Becomes the texture transform's x. Every layout gives one form of each ship 0 and the other
    /// form 10. GUITexture positions are in viewport units, so 10 pushes that form far to the
    /// right, off screen, and only the other form shows.
    /// </summary>
    public float[] Pozicija = new float[10];
    public UnityEngine.GUITexture BtnRandomDugme; 
    /// <summary>
    /// Only element 0 is played, when the random button is tapped.
    /// </summary>
    public UnityEngine.AudioClip[] zvuci;

    public void Start()
    {
        // Layout 4 is loaded before Naredi. With brojac at its default 0, Naredi finds no matching
        // layout and places the ships from these values. Main runs last, so the first tap applies
        // layout 1.
        Kordinati4();
        Naredi();
        Main();
    }
    /// <summary>
    /// Coordinates sit on a grid that, at a height of 640, starts at 14 px (height / 45.714) and
    /// steps by 68 px, one ship cell: / 7.8046 ≈ 82, / 4.266 ≈ 150, / 2.936 ≈ 218, / 1.80786 ≈ 354,
    /// / 1.306 ≈ 490. The same divisors come back in the other four layouts.
    /// </summary>
    public void Kordinati1()
    {
        // Index 0 gets Pozicija 10 and index 5 gets 0, so the two-cell ship shows in its turned
        // form here.
        PiksX[0] = UnityEngine.Screen.height / 2.936f;
        PiksY[0] = UnityEngine.Screen.height / 45.7142f;
        Pozicija[0] = 10f;

        PiksX[1] = UnityEngine.Screen.height / 7.8046f;
        PiksY[1] = UnityEngine.Screen.height / 7.8048f;
        Pozicija[1] = 0;

        PiksX[2] = UnityEngine.Screen.height / 1.80786f;
        PiksY[2] = UnityEngine.Screen.height / 1.5165f;
        Pozicija[2] = 0;

        PiksX[3] = UnityEngine.Screen.height / 1.306f;
        PiksY[3] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[3] = 0;

        PiksX[4] = UnityEngine.Screen.height / 1.80786f;
        PiksY[4] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[4] = 10f;

        PiksX[5] = UnityEngine.Screen.height / 7.80466f;
        PiksY[5] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[5] = 0;

        PiksX[6] = UnityEngine.Screen.height / 45.714f;
        PiksY[6] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[6] = 10f;

        PiksX[7] = UnityEngine.Screen.height / 4.266f;
        // 640 / 1.1469 ≈ 558 px, the ninth grid row: 14 + 8 × 68.
        PiksY[7] = UnityEngine.Screen.height / 1.1469f;
        Pozicija[7] = 10f;

        PiksX[8] = UnityEngine.Screen.height / 7.8046f;
        PiksY[8] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[8] = 10f;

        PiksX[9] = UnityEngine.Screen.height / 4.266f;
        PiksY[9] = UnityEngine.Screen.height / 2.9357f;
        Pozicija[9] = 0;
    }
    /// <summary>
    /// Indices 2 and 3 are hidden and 7 and 8 shown, so Brodoj0003 and Brodoj0004 appear turned and
    /// the other ships upright.
    /// </summary>
    public void Kordinati2()
    {
        PiksX[0] = UnityEngine.Screen.height / 2.936f;
        PiksY[0] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[0] = 0;

        PiksX[1] = UnityEngine.Screen.height / 7.8046f;
        PiksY[1] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[1] = 0;

        PiksX[2] = UnityEngine.Screen.height / 1.8078f;
        PiksY[2] = UnityEngine.Screen.height / 1.5165f;
        Pozicija[2] = 10f;

        PiksX[3] = UnityEngine.Screen.height / 1.306f;
        PiksY[3] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[3] = 10f;

        PiksX[4] = UnityEngine.Screen.height / 1.5165f;
        PiksY[4] = UnityEngine.Screen.height / 7.8048f;
        Pozicija[4] = 0;

        PiksX[5] = UnityEngine.Screen.height / 7.8046f;
        PiksY[5] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[5] = 10f;

        PiksX[6] = UnityEngine.Screen.height / 45.714f;
        PiksY[6] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[6] = 10f;

        PiksX[7] = UnityEngine.Screen.height / 2.936f;
        PiksY[7] = UnityEngine.Screen.height / 1.5165f;
        Pozicija[7] = 0;

        PiksX[8] = UnityEngine.Screen.height / 1.8078f;
        PiksY[8] = UnityEngine.Screen.height / 1.1469f;
        Pozicija[8] = 0;

        PiksX[9] = UnityEngine.Screen.height / 4.2666f;
        PiksY[9] = UnityEngine.Screen.height / 2.9357f;
        Pozicija[9] = 10f;

    }
    /// <summary>
    /// Brodoj0002, Brodoj0003 and Brodoj0005 appear turned here, because indices 1, 2 and 4 carry
    /// Pozicija 10.
    /// </summary>
    public void Kordinati3()
    {
        PiksX[0] = UnityEngine.Screen.height / 7.8046f;
        PiksY[0] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[0] = 0;

        PiksX[1] = UnityEngine.Screen.height / 7.8046f;
        PiksY[1] = UnityEngine.Screen.height / 45.7142f;
        Pozicija[1] = 10f;

        PiksX[2] = UnityEngine.Screen.height / 1.8078f;
        PiksY[2] = UnityEngine.Screen.height / 1.5165f;
        Pozicija[2] = 10f;

        PiksX[3] = UnityEngine.Screen.height / 1.5165f;
        PiksY[3] = UnityEngine.Screen.height / 45.7142f;
        Pozicija[3] = 0;

        PiksX[4] = UnityEngine.Screen.height / 7.8046f;
        PiksY[4] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[4] = 10f;

        PiksX[5] = UnityEngine.Screen.height / 7.8046f;
        PiksY[5] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[5] = 10f;

        PiksX[6] = UnityEngine.Screen.height / 45.714f;
        PiksY[6] = UnityEngine.Screen.height / 7.8048f;
        Pozicija[6] = 0;

        PiksX[7] = UnityEngine.Screen.height / 1.8078f;
        PiksY[7] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[7] = 0;

        PiksX[8] = UnityEngine.Screen.height / 1.8078f;
        PiksY[8] = UnityEngine.Screen.height / 1.1469f;
        Pozicija[8] = 10f;

        PiksX[9] = UnityEngine.Screen.height / 7.8046f;
        // 640 / 2.23776 ≈ 286 px, the fifth grid row.
        PiksY[9] = UnityEngine.Screen.height / 2.23776f;
        Pozicija[9] = 0;
    }
    /// <summary>
    /// The layout shown at startup. Brodoj0002 and Brodoj0005 appear turned.
    /// </summary>
    public void Kordinati4()
    {
        PiksX[0] = UnityEngine.Screen.height / 1.5165f;
        PiksY[0] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[0] = 0;

        PiksX[1] = UnityEngine.Screen.height / 7.8046f;
        PiksY[1] = UnityEngine.Screen.height / 45.7142f;
        Pozicija[1] = 10f;

        PiksX[2] = UnityEngine.Screen.height / 7.8046f;
        PiksY[2] = UnityEngine.Screen.height / 7.8048f;
        Pozicija[2] = 0;

        PiksX[3] = UnityEngine.Screen.height / 1.306f;
        PiksY[3] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[3] = 0;

        PiksX[4] = UnityEngine.Screen.height / 7.8046f;
        PiksY[4] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[4] = 10f;

        PiksX[5] = UnityEngine.Screen.height / 7.8046f;
        PiksY[5] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[5] = 10f;

        PiksX[6] = UnityEngine.Screen.height / 4.2666f;
        PiksY[6] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[6] = 0;

        PiksX[7] = UnityEngine.Screen.height / 1.8078f;
        PiksY[7] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[7] = 10f;

        PiksX[8] = UnityEngine.Screen.height / 1.8078f;
        PiksY[8] = UnityEngine.Screen.height / 1.1469f;
        Pozicija[8] = 10f;

        PiksX[9] = UnityEngine.Screen.height / 45.714f;
        PiksY[9] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[9] = 0;
    }
    /// <summary>
    /// Shows the same forms as layout 4 (Brodoj0002 and Brodoj0005 turned), but at different
    /// positions.
    /// </summary>
    public void Kordinati5()
    {

        PiksX[0] = UnityEngine.Screen.height / 1.8078f;
        PiksY[0] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[0] = 0;

        PiksX[1] = UnityEngine.Screen.height / 7.8046f;
        PiksY[1] = UnityEngine.Screen.height / 45.7142f;
        Pozicija[1] = 10f;

        PiksX[2] = UnityEngine.Screen.height / 7.8046f;
        PiksY[2] = UnityEngine.Screen.height / 7.8048f;
        Pozicija[2] = 0;

        PiksX[3] = UnityEngine.Screen.height / 4.2666f;
        PiksY[3] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[3] = 0;

        PiksX[4] = UnityEngine.Screen.height / 7.8046f;
        PiksY[4] = UnityEngine.Screen.height / 4.2666f;
        Pozicija[4] = 10f;

        PiksX[5] = UnityEngine.Screen.height / 7.8046f;
        PiksY[5] = UnityEngine.Screen.height / 1.8079f;
        Pozicija[5] = 10f;

        PiksX[6] = UnityEngine.Screen.height / 2.936f;
        PiksY[6] = UnityEngine.Screen.height / 7.8048f;
        Pozicija[6] = 0;

        PiksX[7] = UnityEngine.Screen.height / 1.8078f;
        PiksY[7] = UnityEngine.Screen.height / 1.30612f;
        Pozicija[7] = 10f;

        PiksX[8] = UnityEngine.Screen.height / 1.8078f;
        PiksY[8] = UnityEngine.Screen.height / 1.1469f;
        Pozicija[8] = 10f;

        PiksX[9] = UnityEngine.Screen.height / 2.2377f;
        PiksY[9] = UnityEngine.Screen.height / 2.9357f;
        Pozicija[9] = 0;
    }
    /// <summary>
    /// Applies the layout selected by brojac to the scene. A brojac outside 1 to 5 selects none,
    /// and the arrays are written back as they already are. All ten names must exist:
    /// GameObject.Find returns null for a missing one, and the guiTexture access then throws and
    /// stops the loop.
    /// </summary>
    public void Naredi()
    {
        int odb = 0;

        string[] ime = { "Brodoj0001", "Brodoj0002", "Brodoj0003", "Brodoj0004", "Brodoj0005", "Brodoj0001svrten", "Brodoj0002svrten", "Brodoj0003svrten", "Brodoj0004svrten", "Brodoj0005svrten" };

        if (brojac == 1) Kordinati1();
        if (brojac == 2) Kordinati2();
        if (brojac == 3) Kordinati3();
        if (brojac == 4) Kordinati4();
        if (brojac == 5) Kordinati5();

        for (odb = 0; odb < 10; odb++)
        {
            // Rect and Vector3 are structs, so each change is made on a copy and assigned back.
            UnityEngine.Rect pom = UnityEngine.GameObject.Find(ime[odb]).guiTexture.pixelInset; pom.x = PiksX[odb];
            UnityEngine.GameObject.Find(ime[odb]).guiTexture.pixelInset = pom;
            pom = UnityEngine.GameObject.Find(ime[odb]).guiTexture.pixelInset; pom.y = PiksY[odb];
            UnityEngine.GameObject.Find(ime[odb]).guiTexture.pixelInset = pom;
            // Only x of the position changes, so y and z from the scene are kept; an x of 0 shows
            // this form and 10 hides it.
            UnityEngine.Vector3 pos = UnityEngine.GameObject.Find(ime[odb]).guiTexture.transform.position; pos.x = Pozicija[odb];
            UnityEngine.GameObject.Find(ime[odb]).guiTexture.transform.position = pos;
        }
    }

    public void Update()
    {
        int count = UnityEngine.Input.touchCount;// koriste se ove varijabe za ostorvenje klika
        // Every touch in this frame is checked. A tap counts only when it ends over the random
        // button, so holding a finger there does nothing until it lifts.
        for (int i = 0; i < count; i++)
        {
            UnityEngine.Touch screenTouch = UnityEngine.Input.GetTouch(i);
            if (BtnRandomDugme.HitTest(screenTouch.position) && screenTouch.phase == UnityEngine.TouchPhase.Ended)
            {
                // The sound plays and the current layout is applied before brojac advances. With
                // brojac at 1, the tap shows layout 1 and leaves 2 for the next tap.
                audio.PlayOneShot(zvuci[0]);
                Naredi();
                brojac++;
            }
        }
        // The wrap happens after the loop: a tap at brojac 5 shows layout 5 and makes 6, which is
        // reset here to 1. If two taps end on the button in one frame, the second runs Naredi with
        // 6, which selects no layout and reapplies layout 5's arrays.
        if (brojac == 6) brojac = 1;
    }
    public void Main()
    {
        // Start calls this after its Naredi call, so it does not change the startup layout; it
        // only sets where the tap cycle begins.
        brojac = 1;
    }
}
