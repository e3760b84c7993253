namespace AdventureWPF.Properties {
    /// <summary>
    ///   Klasa zasobu wyszukiwania z określonym typem itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana przez program StronglyTypedResourceBuilder
    // z pliku StronglyTypedResourceBuilder.exe.
    // Aby dodać lub usunąć członka, edytuj plik zasobów i ponownie uruchom program ResGen
    // z opcją /str języka C# lub Visual Basic.
    // 
    // Aby zagwarantować eliminację wbudowanych identyfikatorów wrażliwych na wielkość liter, 
    // uruchom program ResGen z opcją /str, podając dodatkowo 
    // nazwę folderu głównego. Wygenerowany kod będzie używał właściwości 
    // System.Resources.ResourceManager, zamiast ResourceManager możliwych do kompilacji.
    // Zmienne statyczne zostały również usunięte, aby kompilator mógł je usunąć.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie typu ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AdventureWPF.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy wyszukiwania zasobu z określonym typem.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
