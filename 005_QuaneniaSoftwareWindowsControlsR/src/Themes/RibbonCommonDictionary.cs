/*
 * Supplies shared resource keys for the ribbon themes and, on construction, merges a common XAML
 * resource dictionary into each theme dictionary derived from this class. The constructor gets a
 * location from the executing assembly and a fixed relative path, loads it by setting Source on a
 * new ResourceDictionary, and merges it only when it holds something; when browser-hosted it skips
 * the load. Each public static property creates a ComponentResourceKey once, with the Ribbon type
 * as owner and a fixed id, and caches it. Controls and XAML can then refer to a resource by key
 * while each derived theme supplies the value.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
        /// <summary>
        /// Backing fields for the public key properties. Each stays null until its property is
        /// first read, then holds the key built on that read for the rest of the process. Being
        /// static, they are shared by every derived theme dictionary and are not rebuilt per
        /// instance.
        /// </summary>
        private static System.Windows.ComponentResourceKey windowBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey ribbonBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey ribbonGroupScrollButtonBorderLightBrushKey;
        private static System.Windows.ComponentResourceKey ribbonGroupScrollButtonBorderDarkBrushKey;
        private static System.Windows.ComponentResourceKey applicationButtonOuterBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey applicationButtonInnerBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey applicationButtonOuterBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey applicationButtonInnerBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuOuterBorderBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuInnerBorderBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuHeaderBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuSideBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuFooterBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuAdditionalContentBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBorderDisabledBrushKey;
        private static System.Windows.ComponentResourceKey buttonGroupBorderBrushKey;
        private static System.Windows.ComponentResourceKey buttonGroupBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey statusBarButtonGroupBorderBrushKey;
        private static System.Windows.ComponentResourceKey statusBarButtonGroupBackgroundBrushKey;
        private static System.Windows.ComponentResourceKey checkBoxOuterBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey checkBoxInnerBorderNormalBrushKey;
        private static System.Windows.ComponentResourceKey checkBoxInnerBackgroundNormalBrushKey;
        private static System.Windows.ComponentResourceKey y;
        private static System.Windows.ComponentResourceKey z;
        private static System.Windows.ComponentResourceKey aa;
        private static System.Windows.ComponentResourceKey ab;
        private static System.Windows.ComponentResourceKey ac;
        private static System.Windows.ComponentResourceKey ad;
        private static System.Windows.ComponentResourceKey ae;
        private static System.Windows.ComponentResourceKey af;
        private static System.Windows.ComponentResourceKey ag;
        private static System.Windows.ComponentResourceKey ah;
        private static System.Windows.ComponentResourceKey ai;
        private static System.Windows.ComponentResourceKey aj;
        private static System.Windows.ComponentResourceKey ak;
        private static System.Windows.ComponentResourceKey al;
        private static System.Windows.ComponentResourceKey am;
        private static System.Windows.ComponentResourceKey an;
        private static System.Windows.ComponentResourceKey ao;
        private static System.Windows.ComponentResourceKey ap;
        private static System.Windows.ComponentResourceKey aq;
        private static System.Windows.ComponentResourceKey ar;
        private static System.Windows.ComponentResourceKey @as;
        private static System.Windows.ComponentResourceKey at;
        private static System.Windows.ComponentResourceKey au;
        private static System.Windows.ComponentResourceKey av;
        private static System.Windows.ComponentResourceKey aw;
        private static System.Windows.ComponentResourceKey ax;
        private static System.Windows.ComponentResourceKey ay;
        private static System.Windows.ComponentResourceKey az;
        private static System.Windows.ComponentResourceKey a0;
        private static System.Windows.ComponentResourceKey a1;
        private static System.Windows.ComponentResourceKey a2;
        private static System.Windows.ComponentResourceKey a3;
        private static System.Windows.ComponentResourceKey a4;
        private static System.Windows.ComponentResourceKey a5;
        private static System.Windows.ComponentResourceKey a6;
        private static System.Windows.ComponentResourceKey a7;
        private static System.Windows.ComponentResourceKey a8;
        private static System.Windows.ComponentResourceKey a9;
        private static System.Windows.ComponentResourceKey ba;
        private static System.Windows.ComponentResourceKey bb;
        private static System.Windows.ComponentResourceKey bc;
        private static System.Windows.ComponentResourceKey bd;
        private static System.Windows.ComponentResourceKey be;
        private static System.Windows.ComponentResourceKey bf;
        private static System.Windows.ComponentResourceKey bg;
        private static System.Windows.ComponentResourceKey bh;
        private static System.Windows.ComponentResourceKey bi;
        private static System.Windows.ComponentResourceKey bj;
        private static System.Windows.ComponentResourceKey bk;
        private static System.Windows.ComponentResourceKey bl;
        private static System.Windows.ComponentResourceKey bm;
        private static System.Windows.ComponentResourceKey bn;
        private static System.Windows.ComponentResourceKey bo;
        private static System.Windows.ComponentResourceKey bp;
        private static System.Windows.ComponentResourceKey bq;
        private static System.Windows.ComponentResourceKey br;
        private static System.Windows.ComponentResourceKey bs;
        private static System.Windows.ComponentResourceKey bt;
        private static System.Windows.ComponentResourceKey bu;
        private static System.Windows.ComponentResourceKey bv;
        private static System.Windows.ComponentResourceKey bw;
        private static System.Windows.ComponentResourceKey bx;
        private static System.Windows.ComponentResourceKey by;
        private static System.Windows.ComponentResourceKey bz;
        private static System.Windows.ComponentResourceKey b0;
        private static System.Windows.ComponentResourceKey b1;
        private static System.Windows.ComponentResourceKey b2;
        private static System.Windows.ComponentResourceKey b3;
        private static System.Windows.ComponentResourceKey b4;
        private static System.Windows.ComponentResourceKey b5;
        private static System.Windows.ComponentResourceKey b6;
        private static System.Windows.ComponentResourceKey b7;
        private static System.Windows.ComponentResourceKey b8;
        private static System.Windows.ComponentResourceKey b9;
        private static System.Windows.ComponentResourceKey ca;
        private static System.Windows.ComponentResourceKey cb;
        private static System.Windows.ComponentResourceKey cc;
        private static System.Windows.ComponentResourceKey cd;
        private static System.Windows.ComponentResourceKey ce;
        private static System.Windows.ComponentResourceKey cf;
        private static System.Windows.ComponentResourceKey cg;
        private static System.Windows.ComponentResourceKey ch;
        private static System.Windows.ComponentResourceKey ci;
        private static System.Windows.ComponentResourceKey cj;
        private static System.Windows.ComponentResourceKey ck;
        private static System.Windows.ComponentResourceKey cl;
        private static System.Windows.ComponentResourceKey cm;
        private static System.Windows.ComponentResourceKey cn;
        private static System.Windows.ComponentResourceKey co;
        private static System.Windows.ComponentResourceKey cp;
        private static System.Windows.ComponentResourceKey cq;
        private static System.Windows.ComponentResourceKey cr;
        private static System.Windows.ComponentResourceKey cs;
        private static System.Windows.ComponentResourceKey ct;
        private static System.Windows.ComponentResourceKey cu;
        private static System.Windows.ComponentResourceKey cv;
        private static System.Windows.ComponentResourceKey cw;
        private static System.Windows.ComponentResourceKey cx;
        private static System.Windows.ComponentResourceKey cy;
        private static System.Windows.ComponentResourceKey cz;
        private static System.Windows.ComponentResourceKey c0;
        private static System.Windows.ComponentResourceKey c1;
        private static System.Windows.ComponentResourceKey c2;
        private static System.Windows.ComponentResourceKey c3;
        private static System.Windows.ComponentResourceKey c4;
        private static System.Windows.ComponentResourceKey c5;
        private static System.Windows.ComponentResourceKey c6;
        private static System.Windows.ComponentResourceKey c7;
        private static System.Windows.ComponentResourceKey c8;
        private static System.Windows.ComponentResourceKey c9;
        private static System.Windows.ComponentResourceKey da;
        private static System.Windows.ComponentResourceKey db;
        private static System.Windows.ComponentResourceKey dc;
        private static System.Windows.ComponentResourceKey dd;
        private static System.Windows.ComponentResourceKey de;
        private static System.Windows.ComponentResourceKey df;
        private static System.Windows.ComponentResourceKey dg;
        private static System.Windows.ComponentResourceKey dh;
        private static System.Windows.ComponentResourceKey di;
        private static System.Windows.ComponentResourceKey dj;
        private static System.Windows.ComponentResourceKey dk;
        private static System.Windows.ComponentResourceKey dl;
        private static System.Windows.ComponentResourceKey dm;
        private static System.Windows.ComponentResourceKey dn;
        private static System.Windows.ComponentResourceKey @do;
        private static System.Windows.ComponentResourceKey dp;
        private static System.Windows.ComponentResourceKey dq;
        private static System.Windows.ComponentResourceKey dr;
        private static System.Windows.ComponentResourceKey ds;
        private static System.Windows.ComponentResourceKey dt;
        private static System.Windows.ComponentResourceKey du;
        private static System.Windows.ComponentResourceKey dv;
        private static System.Windows.ComponentResourceKey dw;
        private static System.Windows.ComponentResourceKey dx;
        private static System.Windows.ComponentResourceKey dy;
        private static System.Windows.ComponentResourceKey dz;
        private static System.Windows.ComponentResourceKey d0;
        private static System.Windows.ComponentResourceKey d1;
        private static System.Windows.ComponentResourceKey d2;
        private static System.Windows.ComponentResourceKey d3;
        private static System.Windows.ComponentResourceKey d4;
        private static System.Windows.ComponentResourceKey d5;
        private static System.Windows.ComponentResourceKey d6;
        private static System.Windows.ComponentResourceKey d7;
        private static System.Windows.ComponentResourceKey d8;
        private static System.Windows.ComponentResourceKey d9;
        private static System.Windows.ComponentResourceKey ea;
        private static System.Windows.ComponentResourceKey eb;
        private static System.Windows.ComponentResourceKey ec;
        private static System.Windows.ComponentResourceKey ed;
        private static System.Windows.ComponentResourceKey ee;
        private static System.Windows.ComponentResourceKey ef;
        private static System.Windows.ComponentResourceKey eg;
        private static System.Windows.ComponentResourceKey eh;
        private static System.Windows.ComponentResourceKey ei;
        private static System.Windows.ComponentResourceKey ej;
        private static System.Windows.ComponentResourceKey ek;
        private static System.Windows.ComponentResourceKey el;
        private static System.Windows.ComponentResourceKey em;
        private static System.Windows.ComponentResourceKey en;
        private static System.Windows.ComponentResourceKey eo;
        private static System.Windows.ComponentResourceKey ep;
        private static System.Windows.ComponentResourceKey eq;
        private static System.Windows.ComponentResourceKey er;
        private static System.Windows.ComponentResourceKey es;
        private static System.Windows.ComponentResourceKey et;
        private static System.Windows.ComponentResourceKey eu;
        private static System.Windows.ComponentResourceKey ev;
        private static System.Windows.ComponentResourceKey ew;
        private static System.Windows.ComponentResourceKey ex;
        private static System.Windows.ComponentResourceKey ey;
        private static System.Windows.ComponentResourceKey ez;
        private static System.Windows.ComponentResourceKey e0;
        private static System.Windows.ComponentResourceKey e1;
        private static System.Windows.ComponentResourceKey e2;
        private static System.Windows.ComponentResourceKey e3;
        private static System.Windows.ComponentResourceKey e4;
        private static System.Windows.ComponentResourceKey e5;
        private static System.Windows.ComponentResourceKey e6;
        private static System.Windows.ComponentResourceKey e7;
        private static System.Windows.ComponentResourceKey e8;
        private static System.Windows.ComponentResourceKey e9;
        private static System.Windows.ComponentResourceKey fa;
        private static System.Windows.ComponentResourceKey fb;
        private static System.Windows.ComponentResourceKey fc;
        private static System.Windows.ComponentResourceKey fd;
        private static System.Windows.ComponentResourceKey fe;
        private static System.Windows.ComponentResourceKey ff;
        private static System.Windows.ComponentResourceKey fg;
        private static System.Windows.ComponentResourceKey fh;
        private static System.Windows.ComponentResourceKey fi;
        private static System.Windows.ComponentResourceKey fj;
        private static System.Windows.ComponentResourceKey fk;
        private static System.Windows.ComponentResourceKey fl;
        private static System.Windows.ComponentResourceKey fm;
        private static System.Windows.ComponentResourceKey fn;
        private static System.Windows.ComponentResourceKey fo;
        private static System.Windows.ComponentResourceKey fp;
        private static System.Windows.ComponentResourceKey fq;
        private static System.Windows.ComponentResourceKey fr;
        private static System.Windows.ComponentResourceKey fs;
        private static System.Windows.ComponentResourceKey ft;
        private static System.Windows.ComponentResourceKey fu;
        private static System.Windows.ComponentResourceKey fv;
        private static System.Windows.ComponentResourceKey fw;
        private static System.Windows.ComponentResourceKey fx;
        private static System.Windows.ComponentResourceKey fy;
        private static System.Windows.ComponentResourceKey fz;
        private static System.Windows.ComponentResourceKey f0;
        private static System.Windows.ComponentResourceKey f1;
        private static System.Windows.ComponentResourceKey f2;
        private static System.Windows.ComponentResourceKey f3;
        private static System.Windows.ComponentResourceKey f4;
        private static System.Windows.ComponentResourceKey f5;
        private static System.Windows.ComponentResourceKey f6;
        private static System.Windows.ComponentResourceKey f7;
        private static System.Windows.ComponentResourceKey f8;
        private static System.Windows.ComponentResourceKey f9;
        private static System.Windows.ComponentResourceKey ga;
        private static System.Windows.ComponentResourceKey gb;
        private static System.Windows.ComponentResourceKey gc;
        private static System.Windows.ComponentResourceKey gd;
        private static System.Windows.ComponentResourceKey ge;
        private static System.Windows.ComponentResourceKey gf;
        private static System.Windows.ComponentResourceKey gg;
        private static System.Windows.ComponentResourceKey gh;
        private static System.Windows.ComponentResourceKey gi;
        private static System.Windows.ComponentResourceKey gj;
        private static System.Windows.ComponentResourceKey gk;
        private static System.Windows.ComponentResourceKey gl;
        private static System.Windows.ComponentResourceKey gm;
        private static System.Windows.ComponentResourceKey gn;
        private static System.Windows.ComponentResourceKey go;
        private static System.Windows.ComponentResourceKey gp;
        private static System.Windows.ComponentResourceKey gq;
        private static System.Windows.ComponentResourceKey gr;
        private static System.Windows.ComponentResourceKey gs;
        private static System.Windows.ComponentResourceKey gt;
        private static System.Windows.ComponentResourceKey gu;
        private static System.Windows.ComponentResourceKey gv;
        private static System.Windows.ComponentResourceKey gw;
        private static System.Windows.ComponentResourceKey gx;
        private static System.Windows.ComponentResourceKey gy;
        private static System.Windows.ComponentResourceKey gz;
        private static System.Windows.ComponentResourceKey g0;
        private static System.Windows.ComponentResourceKey g1;
        private static System.Windows.ComponentResourceKey g2;
        private static System.Windows.ComponentResourceKey g3;
        private static System.Windows.ComponentResourceKey g4;
        private static System.Windows.ComponentResourceKey g5;
        private static System.Windows.ComponentResourceKey g6;
        private static System.Windows.ComponentResourceKey g7;
        private static System.Windows.ComponentResourceKey g8;
        private static System.Windows.ComponentResourceKey g9;
        private static System.Windows.ComponentResourceKey ha;
        private static System.Windows.ComponentResourceKey hb;
        private static System.Windows.ComponentResourceKey hc;
        private static System.Windows.ComponentResourceKey hd;
        private static System.Windows.ComponentResourceKey he;
        private static System.Windows.ComponentResourceKey hf;
        private static System.Windows.ComponentResourceKey hg;
        private static System.Windows.ComponentResourceKey hh;
        private static System.Windows.ComponentResourceKey hi;
        private static System.Windows.ComponentResourceKey hj;
        private static System.Windows.ComponentResourceKey hk;
        private static System.Windows.ComponentResourceKey hl;
        private static System.Windows.ComponentResourceKey hm;
        private static System.Windows.ComponentResourceKey hn;
        private static System.Windows.ComponentResourceKey ho;
        private static System.Windows.ComponentResourceKey hp;
        private static System.Windows.ComponentResourceKey hq;
        private static System.Windows.ComponentResourceKey hr;
        private static System.Windows.ComponentResourceKey hs;
        private static System.Windows.ComponentResourceKey ht;
        private static System.Windows.ComponentResourceKey hu;
        private static System.Windows.ComponentResourceKey hv;
        private static System.Windows.ComponentResourceKey hw;
        private static System.Windows.ComponentResourceKey hx;
        private static System.Windows.ComponentResourceKey hy;
        private static System.Windows.ComponentResourceKey hz;
        private static System.Windows.ComponentResourceKey h0;
        private static System.Windows.ComponentResourceKey h1;
        private static System.Windows.ComponentResourceKey h2;
        private static System.Windows.ComponentResourceKey h3;
        /// <summary>
        /// Suppresses the code-analysis warning about calling overridable members from a
        /// constructor. This constructor runs before the body of any derived theme constructor, so
        /// the common dictionary is already merged by the time a derived constructor adds its own
        /// entries or merged dictionaries.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected RibbonCommonDictionary() {
            // GetExecutingAssembly returns the assembly that contains this constructor, not the
            // assembly of the derived class. So every derived theme resolves the same common XAML,
            // wherever the derived type is declared.
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // Relative path of the common XAML inside that assembly. If the location built from it
            // cannot be loaded, setting Source below throws and the exception escapes this
            // constructor, so the derived dictionary is never created.
            string dictionaryPath = "Source/Ribbon/Themes/RibbonCommonDictionary.xaml";
            // When browser-hosted, the load is skipped. The dictionary then holds no common
            // resources, and keys defined only in that XAML do not resolve through it.
            if (!System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted) {
                // The assembly and relative path are passed to the shared helper, and its result
                // becomes the source location. This class never builds the URI itself.
                System.Uri dictionaryUri = QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(asm, dictionaryPath);
                // The common XAML is loaded into a separate dictionary and merged, not loaded into
                // this instance. The derived theme therefore keeps its own entries, and in WPF
                // lookup those take precedence over anything in merged dictionaries.
                System.Windows.ResourceDictionary dic = new System.Windows.ResourceDictionary();
                // Assigning Source loads and parses the XAML, filling the new dictionary's entries
                // and its own merged dictionaries before the check that follows.
                dic.Source = dictionaryUri;
                // The dictionary is merged only if loading produced something. One with no entries
                // and no nested merged dictionaries is discarded. For example, a XAML holding only
                // nested merged dictionaries has Count 0 but MergedDictionaries.Count 1, so it is
                // still added. On duplicate keys, later merged dictionaries win over earlier ones,
                // so any dictionary a derived class merges after this one overrides it.
                if ((dic.Count > 0) || (dic.MergedDictionaries.Count > 0)) this.MergedDictionaries.Add(dic);
            }
        }
        /// <summary>
        /// The key is built on first read with Ribbon as owner and the id WindowBackground, and
        /// every later read returns the cached instance. WPF compares ComponentResourceKey values
        /// by owner type and id, so this key matches any resource declared in XAML with the same
        /// pair.
        /// </summary>
        public static System.Windows.ResourceKey WindowBackgroundBrushKey {
            get {
                // The null check builds the key only when no instance is cached. Keys compare by
                // value, so which instance a caller receives makes no difference to resource
                // lookup.
                if (windowBackgroundBrushKey == null) windowBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowBackground");
                return windowBackgroundBrushKey;
            }
        }
        /// <summary>
        /// Cached key with owner Ribbon and id RibbonBackground. The id string must match the
        /// ResourceId used for the resource in each theme's XAML. If the two differ, a static
        /// lookup throws at load time and a dynamic one leaves the property at its default.
        /// </summary>
        public static System.Windows.ResourceKey RibbonBackgroundBrushKey {
            get {
                if (ribbonBackgroundBrushKey == null) ribbonBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "RibbonBackground");
                return ribbonBackgroundBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id RibbonGroupScrollButtonBorderLight. It is one of a pair with the Dark
        /// key below; the two are separate keys, so a theme must define both for both lookups to
        /// succeed.
        /// </summary>
        public static System.Windows.ResourceKey RibbonGroupScrollButtonBorderLightBrushKey {
            get {
                if (ribbonGroupScrollButtonBorderLightBrushKey == null) ribbonGroupScrollButtonBorderLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "RibbonGroupScrollButtonBorderLight");
                return ribbonGroupScrollButtonBorderLightBrushKey;
            }
        }
        /// <summary>
        /// Counterpart of the Light key above, with id RibbonGroupScrollButtonBorderDark. It is
        /// created lazily on its own first read, independent of whether the Light key has been
        /// read.
        /// </summary>
        public static System.Windows.ResourceKey RibbonGroupScrollButtonBorderDarkBrushKey {
            get {
                if (ribbonGroupScrollButtonBorderDarkBrushKey == null) ribbonGroupScrollButtonBorderDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "RibbonGroupScrollButtonBorderDark");
                return ribbonGroupScrollButtonBorderDarkBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationButtonOuterBorderNormal. The four ApplicationButton keys
        /// that start here share the Ribbon owner and differ only in their ids, so renaming any id
        /// breaks only the resources declared under that exact string.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationButtonOuterBorderNormalBrushKey {
            get {
                if (applicationButtonOuterBorderNormalBrushKey == null) applicationButtonOuterBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBorderNormal");
                return applicationButtonOuterBorderNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationButtonInnerBorderNormal. It is a separate key from the
        /// outer border one, so a theme can give the inner and outer borders different values.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationButtonInnerBorderNormalBrushKey {
            get {
                if (applicationButtonInnerBorderNormalBrushKey == null) applicationButtonInnerBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBorderNormal");
                return applicationButtonInnerBorderNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationButtonOuterBackgroundNormal. Because the property is typed
        /// as ResourceKey, callers see only the base type, and the concrete ComponentResourceKey
        /// stays behind this getter.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationButtonOuterBackgroundNormalBrushKey {
            get {
                if (applicationButtonOuterBackgroundNormalBrushKey == null) applicationButtonOuterBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBackgroundNormal");
                return applicationButtonOuterBackgroundNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationButtonInnerBackgroundNormal. Like every property here, it
        /// returns the same instance after the first read and never returns null.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationButtonInnerBackgroundNormalBrushKey {
            get {
                if (applicationButtonInnerBackgroundNormalBrushKey == null) applicationButtonInnerBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBackgroundNormal");
                return applicationButtonInnerBackgroundNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuOuterBorder. Being a static property, it can be
        /// referenced from code or through x:Static in XAML without any dictionary instance
        /// existing.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuOuterBorderBrushKey {
            get {
                if (applicationMenuOuterBorderBrushKey == null) applicationMenuOuterBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuOuterBorder");
                return applicationMenuOuterBorderBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuInnerBorder. Creating or reading it does not depend on
        /// the constructor having run, since the key is only a lookup token and not the resource.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuInnerBorderBrushKey {
            get {
                if (applicationMenuInnerBorderBrushKey == null) applicationMenuInnerBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuInnerBorder");
                return applicationMenuInnerBorderBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuHeader. A lookup with this key finds whichever
        /// in-scope dictionary declares a resource under owner Ribbon and this id, whether that is
        /// the derived theme or the merged common XAML.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuHeaderBrushKey {
            get {
                if (applicationMenuHeaderBrushKey == null) applicationMenuHeaderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuHeader");
                return applicationMenuHeaderBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuSide. If both the derived theme and the merged common
        /// dictionary declare this pair, the derived theme's own entry is found first.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuSideBrushKey {
            get {
                if (applicationMenuSideBrushKey == null) applicationMenuSideBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuSide");
                return applicationMenuSideBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuFooter. It is distinct from the footer button keys
        /// below, which use longer ids, because keys match only on the exact id string.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuFooterBrushKey {
            get {
                if (applicationMenuFooterBrushKey == null) applicationMenuFooterBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooter");
                return applicationMenuFooterBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuAdditionalContentBackground. It follows the same lazy,
        /// once-per-process pattern; after the first read the getter only returns the field.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuAdditionalContentBackgroundBrushKey {
            get {
                if (applicationMenuAdditionalContentBackgroundBrushKey == null) applicationMenuAdditionalContentBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuAdditionalContentBackground");
                return applicationMenuAdditionalContentBackgroundBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuFooterButtonBorderNormal. It pairs with the Disabled
        /// border key two properties below; each state needs its own resource under its own id.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuFooterButtonBorderNormalBrushKey {
            get {
                if (applicationMenuFooterButtonBorderNormalBrushKey == null) applicationMenuFooterButtonBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBorderNormal");
                return applicationMenuFooterButtonBorderNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuFooterButtonBackgroundNormal. It is only a key, so the
        /// value it resolves to changes with the theme dictionary in scope, while the key instance
        /// stays the same.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuFooterButtonBackgroundNormalBrushKey {
            get {
                if (applicationMenuFooterButtonBackgroundNormalBrushKey == null) applicationMenuFooterButtonBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBackgroundNormal");
                return applicationMenuFooterButtonBackgroundNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ApplicationMenuFooterButtonBorderDisabled. A theme that omits this id
        /// leaves lookups with this key unresolved, even when the Normal border key does resolve.
        /// </summary>
        public static System.Windows.ResourceKey ApplicationMenuFooterButtonBorderDisabledBrushKey {
            get {
                if (applicationMenuFooterButtonBorderDisabledBrushKey == null) applicationMenuFooterButtonBorderDisabledBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBorderDisabled");
                return applicationMenuFooterButtonBorderDisabledBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ButtonGroupBorder. It is separate from the StatusBar button group
        /// keys below, so the two groups can be styled differently even though their ids share a
        /// suffix.
        /// </summary>
        public static System.Windows.ResourceKey ButtonGroupBorderBrushKey {
            get {
                if (buttonGroupBorderBrushKey == null) buttonGroupBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ButtonGroupBorder");
                return buttonGroupBorderBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id ButtonGroupBackground. Its id is the one part a theme must reproduce
        /// exactly when declaring the resource with a ComponentResourceKey owned by Ribbon.
        /// </summary>
        public static System.Windows.ResourceKey ButtonGroupBackgroundBrushKey {
            get {
                if (buttonGroupBackgroundBrushKey == null) buttonGroupBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ButtonGroupBackground");
                return buttonGroupBackgroundBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id StatusBarButtonGroupBorder. It resolves independently of
        /// ButtonGroupBorder; matching is on the full id, never on a prefix or suffix.
        /// </summary>
        public static System.Windows.ResourceKey StatusBarButtonGroupBorderBrushKey {
            get {
                if (statusBarButtonGroupBorderBrushKey == null) statusBarButtonGroupBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarButtonGroupBorder");
                return statusBarButtonGroupBorderBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id StatusBarButtonGroupBackground. It is built on first read and cached
        /// in its own static field, shared across all derived dictionaries.
        /// </summary>
        public static System.Windows.ResourceKey StatusBarButtonGroupBackgroundBrushKey {
            get {
                if (statusBarButtonGroupBackgroundBrushKey == null) statusBarButtonGroupBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarButtonGroupBackground");
                return statusBarButtonGroupBackgroundBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id CheckBoxOuterBorderNormal. It begins the three CheckBox keys, each
        /// lazily created and cached in its own field.
        /// </summary>
        public static System.Windows.ResourceKey CheckBoxOuterBorderNormalBrushKey {
            get {
                if (checkBoxOuterBorderNormalBrushKey == null) checkBoxOuterBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderNormal");
                return checkBoxOuterBorderNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id CheckBoxInnerBorderNormal. Changing this string changes which XAML
        /// resource the key finds, so any theme that declares it must change in step.
        /// </summary>
        public static System.Windows.ResourceKey CheckBoxInnerBorderNormalBrushKey {
            get {
                if (checkBoxInnerBorderNormalBrushKey == null) checkBoxInnerBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderNormal");
                return checkBoxInnerBorderNormalBrushKey;
            }
        }
        /// <summary>
        /// Cached key with id CheckBoxInnerBackgroundNormal, the last of the public keys. Like the
        /// others, it is a ComponentResourceKey owned by Ribbon, so themes look it up with the
        /// Ribbon type and this id.
        /// </summary>
        public static System.Windows.ResourceKey CheckBoxInnerBackgroundNormalBrushKey {
            get {
                if (checkBoxInnerBackgroundNormalBrushKey == null) checkBoxInnerBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundNormal");
                return checkBoxInnerBackgroundNormalBrushKey;
            }
        }
    }
}
