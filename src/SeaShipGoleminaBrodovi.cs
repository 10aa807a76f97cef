/// <summary>
/// Sizes and places the ship images and buttons from the current screen size, so the layout scales
/// with the device resolution.
/// </summary>
[System.Serializable]
public class SeaShipGoleminaBrodovi : UnityEngine.MonoBehaviour
{
    public SeaShipGoleminaBrodovi() {}
    public void Start()
    {
        // GameObject.Find returns null when no active object has this name, and a null Unity
        // object tests false, so a missing object is skipped rather than throwing.
        if (UnityEngine.GameObject.Find("Brodoj0001"))
        {
            // Ship width is one grid cell: at a screen height of 640, 640 / 9.4117 is about 68 px.
            float a = UnityEngine.Screen.height / 9.4117f;
            // pixelInset is a Rect struct, so it is copied, changed and assigned back; changing
            // the copy alone would not move the texture.
            UnityEngine.Rect b = UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset;
            b.width = a;
            UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset = b;
            // Height is twice the cell width (9.4117 / 4.70588 = 2), so this ship is two cells
            // long: about 136 px at a height of 640.
            float c = UnityEngine.Screen.height / 4.70588f;
            UnityEngine.Rect d = UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset;
            d.height = c;
            UnityEngine.GameObject.Find("Brodoj0001").guiTexture.pixelInset = d;
        }
        if (UnityEngine.GameObject.Find("Brodoj0002"))
        {
            float e = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.Rect f = UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset;
            f.width = e;
            UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset = f;
            // 9.4117 / 3.13725 = 3, so this ship is three cells long: about 204 px at a height of
            // 640.
            float g = UnityEngine.Screen.height / 3.13725f;
            UnityEngine.Rect h = UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset;
            h.height = g;
            UnityEngine.GameObject.Find("Brodoj0002").guiTexture.pixelInset = h;
        }
        if (UnityEngine.GameObject.Find("Brodoj0003"))
        {
            float i = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.Rect j = UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset;
            j.width = i;
            UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset = j;
            float k = UnityEngine.Screen.height / 3.13725f; 
            UnityEngine.Rect l = UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset;
            l.height = k;
            UnityEngine.GameObject.Find("Brodoj0003").guiTexture.pixelInset = l;
        }
        if (UnityEngine.GameObject.Find("Brodoj0004"))
        {
            float m = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.Rect n = UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset;
            n.width = m;
            UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset = n;
            // 9.4117 / 2.35294 = 4, so this ship is four cells long.
            float o = UnityEngine.Screen.height / 2.35294f;
            UnityEngine.Rect p = UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset;
            p.height = o;
            UnityEngine.GameObject.Find("Brodoj0004").guiTexture.pixelInset = p;
        }
        if (UnityEngine.GameObject.Find("Brodoj0005"))
        {
            float q = UnityEngine.Screen.height / 9.4117f;
            UnityEngine.Rect r = UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset;
            r.width = q;
            UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset = r;
            // 9.4117 / 1.88235 = 5, so this ship is five cells long: about 340 px at a height of
            // 640.
            float s = UnityEngine.Screen.height / 1.88235f;
            UnityEngine.Rect t = UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset;
            t.height = s;
            UnityEngine.GameObject.Find("Brodoj0005").guiTexture.pixelInset = t;
        }
			
        // The "svrten" objects are the turned forms of the same five ships: width and height swap,
        // so the cell size becomes the height and the length runs along x.
        if (UnityEngine.GameObject.Find("Brodoj0001svrten"))
        {
            float u = UnityEngine.Screen.height / 4.70588f;
            UnityEngine.Rect v = UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset;
            v.width = u;
            UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset = v;
            float w = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.Rect x = UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset;
            x.height = w;
            UnityEngine.GameObject.Find("Brodoj0001svrten").guiTexture.pixelInset = x;
        }
        if (UnityEngine.GameObject.Find("Brodoj0002svrten"))
        {
            // Three cells long, the same 204 px at a height of 640 as the upright form.
            float y = UnityEngine.Screen.height / 3.13725f;
            UnityEngine.Rect z = UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset;
            z.width = y;
            UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset = z;
            float aa = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.Rect ab = UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset;
            ab.height = aa;
            UnityEngine.GameObject.Find("Brodoj0002svrten").guiTexture.pixelInset = ab;
        }
        if (UnityEngine.GameObject.Find("Brodoj0003svrten"))
        {
            float ac = UnityEngine.Screen.height / 3.1372f;
            UnityEngine.Rect ad = UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset;
            ad.width = ac;
            UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset = ad;
            float ae = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.Rect af = UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset;
            af.height = ae;
            UnityEngine.GameObject.Find("Brodoj0003svrten").guiTexture.pixelInset = af;
        }
        if (UnityEngine.GameObject.Find("Brodoj0004svrten"))
        {
            float ag = UnityEngine.Screen.height / 2.353f;
            UnityEngine.Rect ah = UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset;
            ah.width = ag;
            UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset = ah;
            float ai = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.Rect aj = UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset;
            aj.height = ai;
            UnityEngine.GameObject.Find("Brodoj0004svrten").guiTexture.pixelInset = aj;
        }
        if (UnityEngine.GameObject.Find("Brodoj0005svrten"))
        {
            float ak = UnityEngine.Screen.height / 1.882f;
            UnityEngine.Rect al = UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset;
            al.width = ak;
            UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset = al;
            float am = UnityEngine.Screen.height / 9.411765f;
            UnityEngine.Rect an = UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset;
            an.height = am;
            UnityEngine.GameObject.Find("Brodoj0005svrten").guiTexture.pixelInset = an;
        }
		
        // This button is sized from the screen width, not the height like everything else, so its
        // shape changes with the aspect ratio.
        if (UnityEngine.GameObject.Find("BtnManu"))
        {
            float ao = UnityEngine.Screen.width / 10.6666f;
            UnityEngine.Rect ap = UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset;
            ap.width = ao;
            UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset = ap;
            float aq = UnityEngine.Screen.height / 7.1111f;
            UnityEngine.Rect ar = UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset;
            ar.height = aq;
            UnityEngine.GameObject.Find("BtnManu").guiTexture.pixelInset = ar;
        }
        if (UnityEngine.GameObject.Find("BtnOK"))
        {
            // x is measured back from the right edge so the button stays at the right on any
            // width. At 960 x 640, 960 - 640 / 8.88 is about 888.
            float @as = UnityEngine.Screen.width - UnityEngine.Screen.height / 8.88f;
            UnityEngine.Rect at = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            at.x = @as;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = at;
            float au = UnityEngine.Screen.height / 16f;
            UnityEngine.Rect av = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            av.y = au;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = av;
            // Width and height both use height / 6 (about 107 px at a height of 640), so the
            // button stays square.
            float aw = UnityEngine.Screen.height / 6f;
            UnityEngine.Rect ax = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            ax.width = aw;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = ax;
            float ay = UnityEngine.Screen.height / 6f;
            UnityEngine.Rect az = UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset;
            az.height = ay;
            UnityEngine.GameObject.Find("BtnOK").guiTexture.pixelInset = az;
        }
        // Uses the same rectangle as BtnOK, so both sit exactly on top of each other.
        if (UnityEngine.GameObject.Find("OK1"))
        {
            float ba = UnityEngine.Screen.width - UnityEngine.Screen.height / 8.88f;
            UnityEngine.Rect bb = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            bb.x = ba;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = bb;
            float bc = UnityEngine.Screen.height / 16f;
            UnityEngine.Rect bd = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            bd.y = bc;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = bd;
            float be = UnityEngine.Screen.height / 6f;
            UnityEngine.Rect bf = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            bf.width = be;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = bf;
            float bg = UnityEngine.Screen.height / 6f;
            UnityEngine.Rect bh = UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset;
            bh.height = bg;
            UnityEngine.GameObject.Find("OK1").guiTexture.pixelInset = bh;
        }
        if (UnityEngine.GameObject.Find("BtnRandom"))
        {
            // Set further left than BtnOK (height / 3.2 = 200 px from the right edge at a height
            // of 640), on the same row.
            float bi = UnityEngine.Screen.width - UnityEngine.Screen.height / 3.2f;
            UnityEngine.Rect bj = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            bj.x = bi;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = bj;
            float bk = UnityEngine.Screen.height / 16f;
            UnityEngine.Rect bl = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            bl.y = bk;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = bl;
            float bm = UnityEngine.Screen.height / 6f;
            UnityEngine.Rect bn = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            bn.width = bm;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = bn;
            float bo = UnityEngine.Screen.height / 6f;
            UnityEngine.Rect bp = UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset;
            bp.height = bo;
            UnityEngine.GameObject.Find("BtnRandom").guiTexture.pixelInset = bp;
        }
        if (UnityEngine.GameObject.Find("exit button"))
        {
            float bq = UnityEngine.Screen.width - UnityEngine.Screen.height / 5.271f;
            UnityEngine.Rect br = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            br.x = bq;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = br;
            // pixelInset y grows upward, so height / 1.25 (512 at a height of 640) puts this
            // button near the top of the screen.
            float bs = UnityEngine.Screen.height / 1.25f;
            UnityEngine.Rect bt = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            bt.y = bs;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = bt;
            float bu = UnityEngine.Screen.height / 6.7272f;
            UnityEngine.Rect bv = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            bv.width = bu;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = bv;
            float bw = UnityEngine.Screen.height / 6.7272f;
            UnityEngine.Rect bx = UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset;
            bx.height = bw;
            UnityEngine.GameObject.Find("exit button").guiTexture.pixelInset = bx;
        }
    }
    public void Main() {}
}
