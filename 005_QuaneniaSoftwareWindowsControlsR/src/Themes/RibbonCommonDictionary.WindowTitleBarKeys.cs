namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    using QuaneniaSoftware.Windows.Controls.Ribbon;
    using QuaneniaSoftware.Windows.Controls.Ribbon.Themes;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// Provides an abstract <see cref="T:System.Windows.ResourceDictionary"/> that has the common resources for
    /// a <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Themes.RibbonThemeDictionary"/>.
    /// </summary>
    public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
        private static System.Windows.ComponentResourceKey windowTitleBarInnerBorderActiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarDocumentNameForegroundActiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarApplicationNameForegroundActiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarForegroundShadowActiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarBackgroundInactiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarInnerBorderInactiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarDocumentNameForegroundInactiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarApplicationNameForegroundInactiveBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActivePressedBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActivePressedBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
        private static System.Windows.ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for a window title bar inner border color when the window is active.</summary>
        public static ResourceKey WindowTitleBarInnerBorderActiveBrushKey {
            get {
                int seed = 16;
                if ((object)windowTitleBarInnerBorderActiveBrushKey == null)
                    windowTitleBarInnerBorderActiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,ñ6YMX\u001eó©N\n›3OW[+ô¥7", seed));
                return windowTitleBarInnerBorderActiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's document name foreground color when the window is active.</summary>
        public static ResourceKey WindowTitleBarDocumentNameForegroundActiveBrushKey {
            get {
                int seed = 14;
                if ((object)windowTitleBarDocumentNameForegroundActiveBrushKey == null)
                    windowTitleBarDocumentNameForegroundActiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0006Ðñ*FÔ\u0002H\u008fø!HM\u009cÕ\u001dg", seed));
                return windowTitleBarDocumentNameForegroundActiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's application name foreground when the window is active.</summary>
        public static ResourceKey WindowTitleBarApplicationNameForegroundActiveBrushKey {
            get {
                int seed = 14;
                if ((object)windowTitleBarApplicationNameForegroundActiveBrushKey == null)
                    windowTitleBarApplicationNameForegroundActiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u008cÛ\u0018\u0085¤ã\u000f¯ê\u0007Ì®ÆÿÔ>â", seed));
                return windowTitleBarApplicationNameForegroundActiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for a window title bar's text foreground shadow color when the window is active.</summary>
        public static ResourceKey WindowTitleBarForegroundShadowActiveBrushKey {
            get {
                int seed = 8;
                if ((object)windowTitleBarForegroundShadowActiveBrushKey == null)
                    windowTitleBarForegroundShadowActiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,Ë\t(nÅ\u001cñã»c\u008dÞ\u0001£¦\u001f»#¬A", seed));
                return windowTitleBarForegroundShadowActiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for a window title bar background when the window is inactive.</summary>
        public static ResourceKey WindowTitleBarBackgroundInactiveBrushKey {
            get {
                int seed = 13;
                if ((object)windowTitleBarBackgroundInactiveBrushKey == null)
                    windowTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,öÔÙê\u0090ùÂÚë¼Ñ«ÄÇ\u009eÉ\b¾\tº·l", seed));
                return windowTitleBarBackgroundInactiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for a window title bar inner border when the window is inactive.</summary>
        public static ResourceKey WindowTitleBarInnerBorderInactiveBrushKey {
            get {
                int seed = 4;
                if ((object)windowTitleBarInnerBorderInactiveBrushKey == null)
                    windowTitleBarInnerBorderInactiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,ÃþE\u0086}µ4B:õ0ÜÆ\u0014S\u0092´ ", seed));
                return windowTitleBarInnerBorderInactiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's document name foreground when the window is inactive.</summary>
        public static ResourceKey WindowTitleBarDocumentNameForegroundInactiveBrushKey {
            get {
                int seed = 3;
                if ((object)windowTitleBarDocumentNameForegroundInactiveBrushKey == null)
                    windowTitleBarDocumentNameForegroundInactiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,ÐG\u0003¥W»LË\u0011ÀßÍ{ÓÉ\u0080AÂ^", seed));
                return windowTitleBarDocumentNameForegroundInactiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's application name foreground when the window is inactive.</summary>
        public static ResourceKey WindowTitleBarApplicationNameForegroundInactiveBrushKey {
            get {
                int seed = 1;
                if ((object)windowTitleBarApplicationNameForegroundInactiveBrushKey == null)
                    windowTitleBarApplicationNameForegroundInactiveBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,t\u009dUî½yYÌ£¥ã£w\u009fç\u0001±\u008aEÌÖ]", seed));
                return windowTitleBarApplicationNameForegroundInactiveBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledBrushKey {
            get {
                int seed = 11;
                if ((object)windowTitleBarButtonOuterBorderActiveDisabledBrushKey == null)
                    windowTitleBarButtonOuterBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0085gí³\u001f\u0097éP/µJ\u0012\u0087ô³\u009c[=Á\u000fùÿ", seed));
                return windowTitleBarButtonOuterBorderActiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledBrushKey {
            get {
                int seed = 5;
                if ((object)windowTitleBarButtonInnerBorderActiveDisabledBrushKey == null)
                    windowTitleBarButtonInnerBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,HÿËé\u0089Â2 J\u0015\u0012c>ï!µÿÁ\u000bþK _", seed));
                return windowTitleBarButtonInnerBorderActiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledBrushKey {
            get {
                int seed = 18;
                if ((object)windowTitleBarButtonBackgroundActiveDisabledBrushKey == null)
                    windowTitleBarButtonBackgroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,wCË=î»ß¬?O¥WÀç#Ã<¤°i1ïáã", seed));
                return windowTitleBarButtonBackgroundActiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledBrushKey {
            get {
                int seed = 3;
                if ((object)windowTitleBarButtonForegroundActiveDisabledBrushKey == null)
                    windowTitleBarButtonForegroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,X]ÓÔí\u001d\u0016ÂZÈæL7Õ±@±k¸D\u008e¦\u0002Þ", seed));
                return windowTitleBarButtonForegroundActiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is active and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverBrushKey {
            get {
                int seed = 8;
                if ((object)windowTitleBarButtonOuterBorderActiveHoverBrushKey == null)
                    windowTitleBarButtonOuterBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,¼ãû\u0012 Ì¶\u0002\u000fHò~w¹ãôÐIË4ÍÉ\u0006£\u0093", seed));
                return windowTitleBarButtonOuterBorderActiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is active and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverBrushKey {
            get {
                int seed = 5;
                if ((object)windowTitleBarButtonInnerBorderActiveHoverBrushKey == null)
                    windowTitleBarButtonInnerBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,I\u0011XÏýùåñìý/*Û¡\\ú\u001bü©Ý¼\f", seed));
                return windowTitleBarButtonInnerBorderActiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is active and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverBrushKey {
            get {
                int seed = 2;
                if ((object)windowTitleBarButtonBackgroundActiveHoverBrushKey == null)
                    windowTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,z\u008eÎÊ/\u0012Ã¹ú<Dø3°£\u0097_?\u008aâ\u0087", seed));
                return windowTitleBarButtonBackgroundActiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background highlight when the window is active and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey {
            get {
                int seed = 11;
                if ((object)windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey == null)
                    windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\bÖÇ\u009bö°\u009cB>µ!¢=Qè\u000e\u0088\u0016¨\u001bØü$o\u0013ôò", seed));
                return windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for window title bar's button foreground when the window is active and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveHoverBrushKey {
            get {
                int seed = 10;
                if ((object)windowTitleBarButtonForegroundActiveHoverBrushKey == null)
                    windowTitleBarButtonForegroundActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,M\b\u0004ÕÄdÿ~ê.Þ?÷ÖQÁë0\u001bì£8û¬\u001b!", seed));
                return windowTitleBarButtonForegroundActiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is active and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalBrushKey {
            get {
                int seed = 1;
                if ((object)windowTitleBarButtonOuterBorderActiveNormalBrushKey == null)
                    windowTitleBarButtonOuterBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,ì\u001e\u0095ÅIþ§ãW+\u0099¹¼ÿWðq#z9½Ì°Î", seed));
                return windowTitleBarButtonOuterBorderActiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is active and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalBrushKey {
            get {
                int seed = 18;
                if ((object)windowTitleBarButtonInnerBorderActiveNormalBrushKey == null)
                    windowTitleBarButtonInnerBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u001b°± ³{\u009a \u000f×jÆýÍVÀ\u008aS°º", seed));
                return windowTitleBarButtonInnerBorderActiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is active and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalBrushKey {
            get {
                int seed = 11;
                if ((object)windowTitleBarButtonBackgroundActiveNormalBrushKey == null)
                    windowTitleBarButtonBackgroundActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,f¯ín=\u001a~¦(Ico9Û>³dÄ`e*`1", seed));
                return windowTitleBarButtonBackgroundActiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is active and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveNormalBrushKey {
            get {
                int seed = 7;
                if ((object)windowTitleBarButtonForegroundActiveNormalBrushKey == null)
                    windowTitleBarButtonForegroundActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0010ß\u0098yã½\u0092Y`ÖÈG£Èm\u0090Ø\u0018ì\u0002¥ÎR", seed));
                return windowTitleBarButtonForegroundActiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is active and the button is being pressed with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedBrushKey {
            get {
                int seed = 9;
                if ((object)windowTitleBarButtonOuterBorderActivePressedBrushKey == null)
                    windowTitleBarButtonOuterBorderActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,iÖáè\u0007hø¼+è±\båÕÿ`ãÝÍ·°", seed));
                return windowTitleBarButtonOuterBorderActivePressedBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is active and the button is being pressed with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedBrushKey {
            get {
                int seed = 19;
                if ((object)windowTitleBarButtonInnerBorderActivePressedBrushKey == null)
                    windowTitleBarButtonInnerBorderActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,Í¯<Q \u0007Jç\u0012\u0091¯ýEô\u0012\u0097Ü\u009e)ó[", seed));
                return windowTitleBarButtonInnerBorderActivePressedBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is active and the button is being pressed with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActivePressedBrushKey {
            get {
                int seed = 18;
                if ((object)windowTitleBarButtonBackgroundActivePressedBrushKey == null)
                    windowTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u000bM}[C!4Qb\u000e?\u001e\u0080\u0005ÈÃ³ÄîÂá", seed));
                return windowTitleBarButtonBackgroundActivePressedBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background highlight when the window is active and the button is being pressed with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey {
            get {
                int seed = 4;
                if ((object)windowTitleBarButtonBackgroundActivePressedHighlightBrushKey == null)
                    windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,¦[Üé$æ£=.õ²º=X\tÚV#P¤)p", seed));
                return windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is active and the button is being pressed with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActivePressedBrushKey {
            get {
                int seed = 17;
                if ((object)windowTitleBarButtonForegroundActivePressedBrushKey == null)
                    windowTitleBarButtonForegroundActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0095sýFöúB\u0095;½¤ë¦ø\u0086i`$¤Tö´", seed));
                return windowTitleBarButtonForegroundActivePressedBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey {
            get {
                int seed = 4;
                if ((object)windowTitleBarButtonOuterBorderInactiveDisabledBrushKey == null)
                    windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\bº@>Ã~÷¸¤\u001câ\u0002}³;2\u0015l6w·", seed));
                return windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey {
            get {
                int seed = 19;
                if ((object)windowTitleBarButtonInnerBorderInactiveDisabledBrushKey == null)
                    windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,ÜÆÉÔ,©:/Õv'¨\f³öW|Æ\\អeµ9", seed));
                return windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledBrushKey {
            get {
                int seed = 14;
                if ((object)windowTitleBarButtonBackgroundInactiveDisabledBrushKey == null)
                    windowTitleBarButtonBackgroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,VôÀ\u001e´\u0019\u0015\u008d!?zñÜ¸ú7Ã¥\u0001Õ§#", seed));
                return windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledBrushKey {
            get {
                int seed = 14;
                if ((object)windowTitleBarButtonForegroundInactiveDisabledBrushKey == null)
                    windowTitleBarButtonForegroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,DaO3B\u0018*\u000e/À°\"Û\u0081³E8¤¡\u0080`k¥ÿ", seed));
                return windowTitleBarButtonForegroundInactiveDisabledBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is inactive and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverBrushKey {
            get {
                int seed = 18;
                if ((object)windowTitleBarButtonOuterBorderInactiveHoverBrushKey == null)
                    windowTitleBarButtonOuterBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,EØMì\u0084\u0087Áy³5\"Ïí)\u0093zygÈ½$", seed));
                return windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is inactive and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverBrushKey {
            get {
                int seed = 6;
                if ((object)windowTitleBarButtonInnerBorderInactiveHoverBrushKey == null)
                    windowTitleBarButtonInnerBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,9É\u008dþÓ1ÇW\rè¶ø\u0089õ\u008cøÌ\u001e\u0091V½-", seed));
                return windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is inactive and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverBrushKey {
            get {
                int seed = 3;
                if ((object)windowTitleBarButtonBackgroundInactiveHoverBrushKey == null)
                    windowTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u008aÙR{Lëgm,þÉê¢¦ÐIÑ];ô1", seed));
                return windowTitleBarButtonBackgroundInactiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background highlight when the window is inactive and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey {
            get {
                int seed = 6;
                if ((object)windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey == null)
                    windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u008eÅ\u001bÍ>\u0081¥e6\u0095w\u0015Ï3aþB,", seed));
                return windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is inactive and the button is being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverBrushKey {
            get {
                int seed = 10;
                if ((object)windowTitleBarButtonForegroundInactiveHoverBrushKey == null)
                    windowTitleBarButtonForegroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0096ñmÚî2÷vªÍ3]ékÓk0\u001f\u007f×m", seed));
                return windowTitleBarButtonForegroundInactiveHoverBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is inactive and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalBrushKey {
            get {
                int seed = 9;
                if ((object)windowTitleBarButtonOuterBorderInactiveNormalBrushKey == null)
                    windowTitleBarButtonOuterBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,ò@Ôÿ\u0012ÑNw ÓTï-äz¡â\u0007{", seed));
                return windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is inactive and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalBrushKey {
            get {
                int seed = 7;
                if ((object)windowTitleBarButtonInnerBorderInactiveNormalBrushKey == null)
                    windowTitleBarButtonInnerBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0098Ûò0,\u0017(\u008fñÚ@ª1\u00835~t±\u009fS\u0012\\", seed));
                return windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is inactive and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalBrushKey {
            get {
                int seed = 9;
                if ((object)windowTitleBarButtonBackgroundInactiveNormalBrushKey == null)
                    windowTitleBarButtonBackgroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,qøpwu3K^Vy\u007fý\u0015\u00103/×¡cóæÐ", seed));
                return windowTitleBarButtonBackgroundInactiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is inactive and the button is not being hovered over with the mouse.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalBrushKey {
            get {
                int seed = 7;
                if ((object)windowTitleBarButtonForegroundInactiveNormalBrushKey == null)
                    windowTitleBarButtonForegroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,D¹\u0096°÷¸êÔ!à2/N[Â\u0091\u008e\u0088µÙÅ[", seed));
                return windowTitleBarButtonForegroundInactiveNormalBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is active and the button is disabled and the alternate style is used.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey {
            get {
                int seed = 5;
                if ((object)windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey == null)
                    windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u00832âA+¹1§Ðì\u0089¤cóAHT:¯ö\u008a]", seed));
                return windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is active and the button is disabled and the alternate style is used.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey {
            get {
                int seed = 1;
                if ((object)windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey == null)
                    windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0019ÆÌûÂ£y{õÄ\u0087h4¸\u0099­g\n \f\b\"", seed));
                return windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button background when the window is active and the button is disabled and the alternate style is used.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey {
            get {
                int seed = 19;
                if ((object)windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey == null)
                    windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0094rJµ\u000fõ9xì\u000eJZì\u0000Èâû\u0002»\u001eç*,:", seed));
                return windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button foreground when the window is active and the button is disabled and the alternate style is used.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey {
            get {
                int seed = 3;
                if ((object)windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey == null)
                    windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,È²ûÒJê6W½Ë\n³àE×Þ ¶A\u0099\u0000Ë+", seed));
                return windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button outer border when the window is active and the button is being hovered over with the mouse and the alternate style is used.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey {
            get {
                int seed = 5;
                if ((object)windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey == null)
                    windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u00adª&\u0094£¦\u007fåß$U~à~\u0018\u0083¢þt\u001cÓÙÅ", seed));
                return windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
            }
        }
        
        /// <summary>Returns the <see cref="T:System.Windows.ResourceKey"/> for the keyed <see cref="T:System.Windows.Media.Brush"/> used for the window title bar's button inner border when the window is active and the button is being hovered over with the mouse and the alternate style is used.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey {
            get {
                int seed = 10;
                if ((object)windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey == null)
                    windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), Module.a("q,\u0081¡ò¡]+\u000bT\u0003\u001c c_DÇP½\u0010\u0019ù|\false", seed));
                return windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
            }
        }
    }
}
