namespace Solnolia.Common.Resources
{
    using System;

    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    internal partial class solnolia_module_list
    {
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255127___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___255127___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255127___Name
        {
            get
            {
                return ResourceManager.GetString("C25___255127___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255127___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___255127___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255128___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___255128___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255128___Name
        {
            get
            {
                return ResourceManager.GetString("C25___255128___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255128___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___255128___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255130___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___255130___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255130___Name
        {
            get
            {
                return ResourceManager.GetString("C25___255130___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___255130___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___255130___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___262965___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___262965___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___262965___Name
        {
            get
            {
                return ResourceManager.GetString("C25___262965___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___262966___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___262966___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___262966___Name
        {
            get
            {
                return ResourceManager.GetString("C25___262966___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___262967___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___262967___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___262967___Name
        {
            get
            {
                return ResourceManager.GetString("C25___262967___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___272702___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___272702___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___272702___Name
        {
            get
            {
                return ResourceManager.GetString("C25___272702___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___272704___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___272704___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___272704___Name
        {
            get
            {
                return ResourceManager.GetString("C25___272704___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___272705___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___272705___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___272705___Name
        {
            get
            {
                return ResourceManager.GetString("C25___272705___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___312977___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___312977___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___312977___Name
        {
            get
            {
                return ResourceManager.GetString("C25___312977___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___312977___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___312977___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___312978___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___312978___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___312978___Name
        {
            get
            {
                return ResourceManager.GetString("C25___312978___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___312978___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___312978___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320000___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320000___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320000___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320000___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320000___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320000___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320001___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320001___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320001___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320001___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320002___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320002___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320002___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320002___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320002___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320002___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320003___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320003___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320003___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320003___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320003___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320003___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320004___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320004___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320004___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320004___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320004___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320004___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320005___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320005___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320005___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320005___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320005___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320005___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320006___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320006___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320006___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320006___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320006___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320006___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320007___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320007___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320007___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320007___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320007___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320007___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320008___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320008___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320008___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320008___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320008___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320008___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320009___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320009___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320009___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320009___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320009___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320009___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320100___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320100___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320100___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320100___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320100___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320100___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320101___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320101___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320101___Name
        {
            get
            {
                return ResourceManager.GetString("C25___320101___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___320101___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___320101___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350000___Description
        {
            get
            {
                return ResourceManager.GetString("C25___350000___Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350000___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350000___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350000___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350000___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350000___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350000___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350001___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350001___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350001___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350001___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350002___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350002___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350002___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350002___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350002___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350002___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350003___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350003___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350003___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350003___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350003___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350003___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350004___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350004___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350004___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350004___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350004___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350004___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350005___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350005___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350005___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350005___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350005___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350005___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350006___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350006___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350006___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350006___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350006___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350006___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350007___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350007___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350007___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350007___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350007___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350007___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350008___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350008___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350008___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350008___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350008___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350008___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350009___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350009___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350009___Name
        {
            get
            {
                return ResourceManager.GetString("C25___350009___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___350009___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___350009___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380001___Description
        {
            get
            {
                return ResourceManager.GetString("C25___380001___Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380001___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380001___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380001___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380001___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380004___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380004___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380004___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380004___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380004___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380004___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380005___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380005___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380005___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380005___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380005___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380005___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380006___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380006___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380006___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380006___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380006___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380006___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380029___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380029___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380029___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380029___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380029___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380029___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380030___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380030___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380030___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380030___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380030___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380030___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380031___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380031___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380031___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380031___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380031___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380031___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380032___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380032___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380032___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380032___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380032___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380032___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380033___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380033___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380033___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380033___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380033___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380033___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380034___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380034___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380034___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380034___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380034___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380034___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380035___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380035___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380035___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380035___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380035___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380035___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380036___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380036___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380036___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380036___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380036___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380036___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380037___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380037___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380037___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380037___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380037___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380037___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380038___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380038___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380038___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380038___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380038___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380038___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380039___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380039___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380039___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380039___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380039___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380039___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380040___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380040___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380040___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380040___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380040___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380040___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380041___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380041___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380041___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380041___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380041___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380041___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380042___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380042___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380042___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380042___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380042___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380042___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380043___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380043___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380043___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380043___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380043___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380043___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380044___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380044___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380044___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380044___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380044___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380044___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380045___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380045___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380045___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380045___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380045___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380045___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380046___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380046___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380046___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380046___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380046___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380046___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380047___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380047___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380047___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380047___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380047___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380047___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380048___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380048___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380048___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380048___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380048___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380048___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380049___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380049___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380049___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380049___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380049___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380049___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380050___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380050___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380050___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380050___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380050___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380050___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380051___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380051___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380051___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380051___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380051___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380051___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380052___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380052___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380052___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380052___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380052___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380052___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380053___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380053___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380053___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380053___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380053___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380053___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380054___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380054___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380054___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380054___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380054___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380054___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380055___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380055___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380055___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380055___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380055___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380055___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380056___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380056___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380056___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380056___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380056___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380056___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380057___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380057___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380057___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380057___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380057___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380057___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380058___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380058___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380058___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380058___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380058___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380058___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380059___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380059___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380059___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380059___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380059___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380059___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380060___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380060___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380060___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380060___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380060___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380060___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380061___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380061___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380061___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380061___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380061___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380061___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380062___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380062___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380062___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380062___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380062___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380062___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380063___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380063___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380063___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380063___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380063___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380063___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380064___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380064___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380064___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380064___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380064___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380064___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380065___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380065___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380065___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380065___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380065___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380065___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380066___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380066___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380066___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380066___Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380066___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380066___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380067___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C25___380067___MainGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System.String ähnelt.
        /// </summary>
        internal static string C25___380067___Name
        {
            get
            {
                return ResourceManager.GetString("C25___380067___Name", resourceCulture);
            }
        }
    }
}
