namespace Solnolia.Common.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {

        /// <summary>
        ///   Looks up a localized string similar to Utilisation Terre.
        /// </summary>
        internal static string C64___101299___Name {
            get {
                return ResourceManager.GetString("C64___101299___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Etat des sols.
        /// </summary>
        internal static string C64___101299___SubGroup {
            get {
                return ResourceManager.GetString("C64___101299___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pour récupérer les chemins d&apos;accès des .usr et .dis d&apos;une affaire.
        /// </summary>
        internal static string C64___102910___Description {
            get {
                return ResourceManager.GetString("C64___102910___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102910___MainGroup {
            get {
                return ResourceManager.GetString("C64___102910___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chemin d&apos;accès des .usr et .dis.
        /// </summary>
        internal static string C64___102910___Name {
            get {
                return ResourceManager.GetString("C64___102910___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102910___SubGroup {
            get {
                return ResourceManager.GetString("C64___102910___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102911___MainGroup {
            get {
                return ResourceManager.GetString("C64___102911___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emplacement des .xls.
        /// </summary>
        internal static string C64___102911___Name {
            get {
                return ResourceManager.GetString("C64___102911___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102911___SubGroup {
            get {
                return ResourceManager.GetString("C64___102911___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102912___MainGroup {
            get {
                return ResourceManager.GetString("C64___102912___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download output plot.
        /// </summary>
        internal static string C64___102912___Name {
            get {
                return ResourceManager.GetString("C64___102912___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102912___SubGroup {
            get {
                return ResourceManager.GetString("C64___102912___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102913___MainGroup {
            get {
                return ResourceManager.GetString("C64___102913___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nommage des variantes.
        /// </summary>
        internal static string C64___102913___Name {
            get {
                return ResourceManager.GetString("C64___102913___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102913___SubGroup {
            get {
                return ResourceManager.GetString("C64___102913___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send notification for high consumption tool.
        /// </summary>
        internal static string C64___102914___Description {
            get {
                return ResourceManager.GetString("C64___102914___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102914___MainGroup {
            get {
                return ResourceManager.GetString("C64___102914___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notification 60&apos;.
        /// </summary>
        internal static string C64___102914___Name {
            get {
                return ResourceManager.GetString("C64___102914___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102914___SubGroup {
            get {
                return ResourceManager.GetString("C64___102914___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102915___MainGroup {
            get {
                return ResourceManager.GetString("C64___102915___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel -60%.
        /// </summary>
        internal static string C64___102915___Name {
            get {
                return ResourceManager.GetString("C64___102915___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102915___SubGroup {
            get {
                return ResourceManager.GetString("C64___102915___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102916___MainGroup {
            get {
                return ResourceManager.GetString("C64___102916___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format de sortie Excel.
        /// </summary>
        internal static string C64___102916___Name {
            get {
                return ResourceManager.GetString("C64___102916___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102916___SubGroup {
            get {
                return ResourceManager.GetString("C64___102916___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102917___MainGroup {
            get {
                return ResourceManager.GetString("C64___102917___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Routine de comparaison des water balance.
        /// </summary>
        internal static string C64___102917___Name {
            get {
                return ResourceManager.GetString("C64___102917___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102917___SubGroup {
            get {
                return ResourceManager.GetString("C64___102917___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string C64___102920___Description {
            get {
                return ResourceManager.GetString("C64___102920___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102920___MainGroup {
            get {
                return ResourceManager.GetString("C64___102920___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nbre digits export dis.
        /// </summary>
        internal static string C64___102920___Name {
            get {
                return ResourceManager.GetString("C64___102920___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102920___SubGroup {
            get {
                return ResourceManager.GetString("C64___102920___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102921___MainGroup {
            get {
                return ResourceManager.GetString("C64___102921___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copie des entrées en sortie des modules.
        /// </summary>
        internal static string C64___102921___Name {
            get {
                return ResourceManager.GetString("C64___102921___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102921___SubGroup {
            get {
                return ResourceManager.GetString("C64___102921___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102922___MainGroup {
            get {
                return ResourceManager.GetString("C64___102922___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amelioration zoom - Code rendu Unité.
        /// </summary>
        internal static string C64___102922___Name {
            get {
                return ResourceManager.GetString("C64___102922___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102922___SubGroup {
            get {
                return ResourceManager.GetString("C64___102922___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102923___MainGroup {
            get {
                return ResourceManager.GetString("C64___102923___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparaison des infos affaires entre deux serveurs.
        /// </summary>
        internal static string C64___102923___Name {
            get {
                return ResourceManager.GetString("C64___102923___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102923___SubGroup {
            get {
                return ResourceManager.GetString("C64___102923___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fonctionnement.
        /// </summary>
        internal static string C64___102924___Description {
            get {
                return ResourceManager.GetString("C64___102924___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102924___MainGroup {
            get {
                return ResourceManager.GetString("C64___102924___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concaténation de .xls2.
        /// </summary>
        internal static string C64___102924___Name {
            get {
                return ResourceManager.GetString("C64___102924___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102924___SubGroup {
            get {
                return ResourceManager.GetString("C64___102924___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102925___MainGroup {
            get {
                return ResourceManager.GetString("C64___102925___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Techniques rapides - Rotation.
        /// </summary>
        internal static string C64___102925___Name {
            get {
                return ResourceManager.GetString("C64___102925___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102925___SubGroup {
            get {
                return ResourceManager.GetString("C64___102925___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102926___MainGroup {
            get {
                return ResourceManager.GetString("C64___102926___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anonymisation des données.
        /// </summary>
        internal static string C64___102926___Name {
            get {
                return ResourceManager.GetString("C64___102926___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102926___SubGroup {
            get {
                return ResourceManager.GetString("C64___102926___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102927___MainGroup {
            get {
                return ResourceManager.GetString("C64___102927___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de carbone au début de la rotation en pourcentage de la ref.
        /// </summary>
        internal static string C64___102927___Name {
            get {
                return ResourceManager.GetString("C64___102927___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102927___SubGroup {
            get {
                return ResourceManager.GetString("C64___102927___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing des affaires modifiées un jour donné.
        /// </summary>
        internal static string C64___102928___Description {
            get {
                return ResourceManager.GetString("C64___102928___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102928___MainGroup {
            get {
                return ResourceManager.GetString("C64___102928___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fichier .usr récent.
        /// </summary>
        internal static string C64___102928___Name {
            get {
                return ResourceManager.GetString("C64___102928___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102928___SubGroup {
            get {
                return ResourceManager.GetString("C64___102928___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102931___MainGroup {
            get {
                return ResourceManager.GetString("C64___102931___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QA Checklist.
        /// </summary>
        internal static string C64___102931___Name {
            get {
                return ResourceManager.GetString("C64___102931___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102931___SubGroup {
            get {
                return ResourceManager.GetString("C64___102931___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102932___MainGroup {
            get {
                return ResourceManager.GetString("C64___102932___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Excel des crit.
        /// </summary>
        internal static string C64___102932___Name {
            get {
                return ResourceManager.GetString("C64___102932___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102932___SubGroup {
            get {
                return ResourceManager.GetString("C64___102932___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102933___MainGroup {
            get {
                return ResourceManager.GetString("C64___102933___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unification des fichiers rdf.
        /// </summary>
        internal static string C64___102933___Name {
            get {
                return ResourceManager.GetString("C64___102933___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102933___SubGroup {
            get {
                return ResourceManager.GetString("C64___102933___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102935___MainGroup {
            get {
                return ResourceManager.GetString("C64___102935___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparaison de deux affaires score type Version8.
        /// </summary>
        internal static string C64___102935___Name {
            get {
                return ResourceManager.GetString("C64___102935___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102935___SubGroup {
            get {
                return ResourceManager.GetString("C64___102935___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102936___MainGroup {
            get {
                return ResourceManager.GetString("C64___102936___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinstallation base production.
        /// </summary>
        internal static string C64___102936___Name {
            get {
                return ResourceManager.GetString("C64___102936___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102936___SubGroup {
            get {
                return ResourceManager.GetString("C64___102936___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102937___MainGroup {
            get {
                return ResourceManager.GetString("C64___102937___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modification CROP.OBSERVED en WAT.PRT.
        /// </summary>
        internal static string C64___102937___Name {
            get {
                return ResourceManager.GetString("C64___102937___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102937___SubGroup {
            get {
                return ResourceManager.GetString("C64___102937___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outils Irrig Manuel.
        /// </summary>
        internal static string C64___102940_____1___Name {
            get {
                return ResourceManager.GetString("C64___102940_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changement Exe Inca 10.3 vers ZR 10.4 RT13640.
        /// </summary>
        internal static string C64___102940_____2___Name {
            get {
                return ResourceManager.GetString("C64___102940_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C64___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___102940_____3___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Script IC03380 - Check Workspace et EVAL.
        /// </summary>
        internal static string C64___102940_____3___Name {
            get {
                return ResourceManager.GetString("C64___102940_____3___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C64___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102940___MainGroup {
            get {
                return ResourceManager.GetString("C64___102940___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Générateur EXT ICs.
        /// </summary>
        internal static string C64___102940___Name {
            get {
                return ResourceManager.GetString("C64___102940___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102940___SubGroup {
            get {
                return ResourceManager.GetString("C64___102940___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102942___MainGroup {
            get {
                return ResourceManager.GetString("C64___102942___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102942___Name {
            get {
                return ResourceManager.GetString("C64___102942___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102942___SubGroup {
            get {
                return ResourceManager.GetString("C64___102942___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102943___MainGroup {
            get {
                return ResourceManager.GetString("C64___102943___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création fichiers .DIRECT.JET.
        /// </summary>
        internal static string C64___102943___Name {
            get {
                return ResourceManager.GetString("C64___102943___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102943___SubGroup {
            get {
                return ResourceManager.GetString("C64___102943___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102944___MainGroup {
            get {
                return ResourceManager.GetString("C64___102944___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comparaison inv brut et inv poids séc.
        /// </summary>
        internal static string C64___102944___Name {
            get {
                return ResourceManager.GetString("C64___102944___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102944___SubGroup {
            get {
                return ResourceManager.GetString("C64___102944___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102945___MainGroup {
            get {
                return ResourceManager.GetString("C64___102945___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparaison de deux affaires fichiers .xml.
        /// </summary>
        internal static string C64___102945___Name {
            get {
                return ResourceManager.GetString("C64___102945___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102945___SubGroup {
            get {
                return ResourceManager.GetString("C64___102945___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102946___Name {
            get {
                return ResourceManager.GetString("C64___102946___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création d&apos;une version, variants, checksum, infos team.
        /// </summary>
        internal static string C64___102946___Description {
            get {
                return ResourceManager.GetString("C64___102946___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102946___MainGroup {
            get {
                return ResourceManager.GetString("C64___102946___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102946___SubGroup {
            get {
                return ResourceManager.GetString("C64___102946___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création d&apos;une version Lite d&apos;une affaire.
        /// </summary>
        internal static string C64___102947___Description {
            get {
                return ResourceManager.GetString("C64___102947___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102947___MainGroup {
            get {
                return ResourceManager.GetString("C64___102947___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affaire light.
        /// </summary>
        internal static string C64___102947___Name {
            get {
                return ResourceManager.GetString("C64___102947___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102947___SubGroup {
            get {
                return ResourceManager.GetString("C64___102947___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Travaille le sol maxi estival.
        /// </summary>
        internal static string C64___102948___Description {
            get {
                return ResourceManager.GetString("C64___102948___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___102948___MainGroup {
            get {
                return ResourceManager.GetString("C64___102948___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version modifiable directe .JET.
        /// </summary>
        internal static string C64___102948___Name {
            get {
                return ResourceManager.GetString("C64___102948___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___102948___SubGroup {
            get {
                return ResourceManager.GetString("C64___102948___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103000____10___MainGroup {
            get {
                return ResourceManager.GetString("C64___103000____10___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bloc 2 code rendu.
        /// </summary>
        internal static string C64___103000____10___Name {
            get {
                return ResourceManager.GetString("C64___103000____10___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103000____11___MainGroup {
            get {
                return ResourceManager.GetString("C64___103000____11___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BAT Versioning.
        /// </summary>
        internal static string C64___103000____11___Name {
            get {
                return ResourceManager.GetString("C64___103000____11___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103000____12___MainGroup {
            get {
                return ResourceManager.GetString("C64___103000____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BAT Versioning Abandon.
        /// </summary>
        internal static string C64___103000____12___Name {
            get {
                return ResourceManager.GetString("C64___103000____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103000____13___MainGroup {
            get {
                return ResourceManager.GetString("C64___103000____13___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BAT Maintenance .
        /// </summary>
        internal static string C64___103000____13___Name {
            get {
                return ResourceManager.GetString("C64___103000____13___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103000____14___MainGroup {
            get {
                return ResourceManager.GetString("C64___103000____14___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BAT Net Loss Modif.
        /// </summary>
        internal static string C64___103000____14___Name {
            get {
                return ResourceManager.GetString("C64___103000____14___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103000___MainGroup {
            get {
                return ResourceManager.GetString("C64___103000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ventilation entrée sortie softs BAT.
        /// </summary>
        internal static string C64___103000___Name {
            get {
                return ResourceManager.GetString("C64___103000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___103001_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affichage JET.rdf - Environnement.
        /// </summary>
        internal static string C64___103001_____1___Name {
            get {
                return ResourceManager.GetString("C64___103001_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___103001_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affichage JET.rdf - Bilan Plante.
        /// </summary>
        internal static string C64___103001_____2___Name {
            get {
                return ResourceManager.GetString("C64___103001_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103001_____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___103001_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affichage JET.rdf - Bilan Organe.
        /// </summary>
        internal static string C64___103001_____3___Name {
            get {
                return ResourceManager.GetString("C64___103001_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C64___103001_____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affichage JET.rdf - Bilan Eau + Azote + Minéraux.
        /// </summary>
        internal static string C64___103001_____4___Name {
            get {
                return ResourceManager.GetString("C64___103001_____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103001___MainGroup {
            get {
                return ResourceManager.GetString("C64___103001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affichage JET.rdf.
        /// </summary>
        internal static string C64___103001___Name {
            get {
                return ResourceManager.GetString("C64___103001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verification erreurs et crit.
        /// </summary>
        internal static string C64___103002___Description {
            get {
                return ResourceManager.GetString("C64___103002___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103002___MainGroup {
            get {
                return ResourceManager.GetString("C64___103002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erreurs et crit.
        /// </summary>
        internal static string C64___103002___Name {
            get {
                return ResourceManager.GetString("C64___103002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Récupère la base des histogrammes de l&apos;année.
        /// </summary>
        internal static string C64___103003___Description {
            get {
                return ResourceManager.GetString("C64___103003___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103003___MainGroup {
            get {
                return ResourceManager.GetString("C64___103003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Récupération des postgres.
        /// </summary>
        internal static string C64___103003___Name {
            get {
                return ResourceManager.GetString("C64___103003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Etiquetage de rotations ou d&apos;affaire physique de la base hcache.
        /// </summary>
        internal static string C64___103004___Description {
            get {
                return ResourceManager.GetString("C64___103004___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103004___MainGroup {
            get {
                return ResourceManager.GetString("C64___103004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag hcache.
        /// </summary>
        internal static string C64___103004___Name {
            get {
                return ResourceManager.GetString("C64___103004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bilan Gaz.
        /// </summary>
        internal static string C64___103005_____0___Name {
            get {
                return ResourceManager.GetString("C64___103005_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BILAN - eau.
        /// </summary>
        internal static string C64___103005_____1___Name {
            get {
                return ResourceManager.GetString("C64___103005_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BILAN - c.
        /// </summary>
        internal static string C64___103005_____2___Name {
            get {
                return ResourceManager.GetString("C64___103005_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BILAN- phon.
        /// </summary>
        internal static string C64___103005_____3___Name {
            get {
                return ResourceManager.GetString("C64___103005_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005_____4___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005_____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BILAN- sol.
        /// </summary>
        internal static string C64___103005_____4___Name {
            get {
                return ResourceManager.GetString("C64___103005_____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005_____5___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005_____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BILAN-Org.
        /// </summary>
        internal static string C64___103005_____5___Name {
            get {
                return ResourceManager.GetString("C64___103005_____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103005___MainGroup {
            get {
                return ResourceManager.GetString("C64___103005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bilans.
        /// </summary>
        internal static string C64___103005___Name {
            get {
                return ResourceManager.GetString("C64___103005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___103006_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test metier-NET-LOSS 7.10.
        /// </summary>
        internal static string C64___103006_____0___Name {
            get {
                return ResourceManager.GetString("C64___103006_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___103006_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test metier-NC - DOSES-AZOTE 10.4.
        /// </summary>
        internal static string C64___103006_____1___Name {
            get {
                return ResourceManager.GetString("C64___103006_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___103006_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test metier-NC - DOSES-AZOTE 10.3.3.
        /// </summary>
        internal static string C64___103006_____3___Name {
            get {
                return ResourceManager.GetString("C64___103006_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103006___MainGroup {
            get {
                return ResourceManager.GetString("C64___103006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests métiers.
        /// </summary>
        internal static string C64___103006___Name {
            get {
                return ResourceManager.GetString("C64___103006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103010___MainGroup {
            get {
                return ResourceManager.GetString("C64___103010___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pilotage moteur HM5Gb.
        /// </summary>
        internal static string C64___103010___Name {
            get {
                return ResourceManager.GetString("C64___103010___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103011___MainGroup {
            get {
                return ResourceManager.GetString("C64___103011___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pilotage moteur P22.
        /// </summary>
        internal static string C64___103011___Name {
            get {
                return ResourceManager.GetString("C64___103011___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103012___MainGroup {
            get {
                return ResourceManager.GetString("C64___103012___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pilotage moteur P60.
        /// </summary>
        internal static string C64___103012___Name {
            get {
                return ResourceManager.GetString("C64___103012___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103014___MainGroup {
            get {
                return ResourceManager.GetString("C64___103014___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moteur 2016 P90.
        /// </summary>
        internal static string C64___103014___Name {
            get {
                return ResourceManager.GetString("C64___103014___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103019___MainGroup {
            get {
                return ResourceManager.GetString("C64___103019___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Générateur Documentation Modèle.
        /// </summary>
        internal static string C64___103019___Name {
            get {
                return ResourceManager.GetString("C64___103019___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103050___MainGroup {
            get {
                return ResourceManager.GetString("C64___103050___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure des Esb.
        /// </summary>
        internal static string C64___103050___Name {
            get {
                return ResourceManager.GetString("C64___103050___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ajuste le REFRACT.USR a une valeur pour une plage de date en accord avec HM5a_Eclairement_PAR_Prod_Sans_MAJ.xls.
        /// </summary>
        internal static string C64___103051___Description {
            get {
                return ResourceManager.GetString("C64___103051___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilitaires.
        /// </summary>
        internal static string C64___103051___MainGroup {
            get {
                return ResourceManager.GetString("C64___103051___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ajuste REFRACT.USR.
        /// </summary>
        internal static string C64___103051___Name {
            get {
                return ResourceManager.GetString("C64___103051___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copie colle de fichier - N°source;code_rendu_source.
        /// </summary>
        internal static string C64___104100___MainGroup {
            get {
                return ResourceManager.GetString("C64___104100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copie colle xls fichier.
        /// </summary>
        internal static string C64___104100___Name {
            get {
                return ResourceManager.GetString("C64___104100___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104100___SubGroup {
            get {
                return ResourceManager.GetString("C64___104100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copie colle de fichier - N°source;code_rendu_source.
        /// </summary>
        internal static string C64___104101___MainGroup {
            get {
                return ResourceManager.GetString("C64___104101___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copie colles de plusieurs fichiers.
        /// </summary>
        internal static string C64___104101___Name {
            get {
                return ResourceManager.GetString("C64___104101___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104101___SubGroup {
            get {
                return ResourceManager.GetString("C64___104101___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Converter.
        /// </summary>
        internal static string C64___104102___MainGroup {
            get {
                return ResourceManager.GetString("C64___104102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversion de fichier.
        /// </summary>
        internal static string C64___104102___Name {
            get {
                return ResourceManager.GetString("C64___104102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104102___SubGroup {
            get {
                return ResourceManager.GetString("C64___104102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Converter.
        /// </summary>
        internal static string C64___104103___MainGroup {
            get {
                return ResourceManager.GetString("C64___104103___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample.
        /// </summary>
        internal static string C64___104103___Name {
            get {
                return ResourceManager.GetString("C64___104103___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104103___SubGroup {
            get {
                return ResourceManager.GetString("C64___104103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104104___MainGroup {
            get {
                return ResourceManager.GetString("C64___104104___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Génération fichiers colis jour.
        /// </summary>
        internal static string C64___104104___Name {
            get {
                return ResourceManager.GetString("C64___104104___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104104___SubGroup {
            get {
                return ResourceManager.GetString("C64___104104___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104105___MainGroup {
            get {
                return ResourceManager.GetString("C64___104105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Histo WAT avec prélèvement JET p 22.
        /// </summary>
        internal static string C64___104105___Name {
            get {
                return ResourceManager.GetString("C64___104105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104105___SubGroup {
            get {
                return ResourceManager.GetString("C64___104105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104106___MainGroup {
            get {
                return ResourceManager.GetString("C64___104106___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clean puml et get Content.
        /// </summary>
        internal static string C64___104106___Name {
            get {
                return ResourceManager.GetString("C64___104106___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104106___SubGroup {
            get {
                return ResourceManager.GetString("C64___104106___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104107___MainGroup {
            get {
                return ResourceManager.GetString("C64___104107___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clean fichier tab.
        /// </summary>
        internal static string C64___104107___Name {
            get {
                return ResourceManager.GetString("C64___104107___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104107___SubGroup {
            get {
                return ResourceManager.GetString("C64___104107___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104108___MainGroup {
            get {
                return ResourceManager.GetString("C64___104108___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppression fois deux dans format colis jour.
        /// </summary>
        internal static string C64___104108___Name {
            get {
                return ResourceManager.GetString("C64___104108___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104108___SubGroup {
            get {
                return ResourceManager.GetString("C64___104108___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104109___MainGroup {
            get {
                return ResourceManager.GetString("C64___104109___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CR vers exemple.
        /// </summary>
        internal static string C64___104109___Name {
            get {
                return ResourceManager.GetString("C64___104109___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104109___SubGroup {
            get {
                return ResourceManager.GetString("C64___104109___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104110___MainGroup {
            get {
                return ResourceManager.GetString("C64___104110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ajouter la ligne fichier entre ESB, ESP et les données.
        /// </summary>
        internal static string C64___104110___Name {
            get {
                return ResourceManager.GetString("C64___104110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104110___SubGroup {
            get {
                return ResourceManager.GetString("C64___104110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104111___MainGroup {
            get {
                return ResourceManager.GetString("C64___104111___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création csv des colis avec les puml au dessus.
        /// </summary>
        internal static string C64___104111___Name {
            get {
                return ResourceManager.GetString("C64___104111___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104111___SubGroup {
            get {
                return ResourceManager.GetString("C64___104111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104112___MainGroup {
            get {
                return ResourceManager.GetString("C64___104112___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création xls des colis avec les puml au dessus.
        /// </summary>
        internal static string C64___104112___Name {
            get {
                return ResourceManager.GetString("C64___104112___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routine.
        /// </summary>
        internal static string C64___104112___SubGroup {
            get {
                return ResourceManager.GetString("C64___104112___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format_Colis_Jour.
        /// </summary>
        internal static string C64___104113___MainGroup {
            get {
                return ResourceManager.GetString("C64___104113___MainGroup", resourceCulture);
            }
        }
    }
}
