/*
 * Defines unit kinds as a set of shared instances plus a name registry, so units read from XML can
 * be compared by reference and turned into display labels. GetUnitType looks a name up in the
 * registry and adds unknown names on first use. GetUnit asks an IUnitConfiguration for the label
 * of the motion-related kinds and otherwise falls back to a fixed symbol or the name itself.
 */
using System ;
using System.Collections.Generic ;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class UnitType
    {
        public static readonly UnitType NONE = new UnitType("NONE");
        public static readonly UnitType POSITION = new UnitType("POSITION");
        public static readonly UnitType SPEED = new UnitType("SPEED");
        public static readonly UnitType ACCELERATION = new UnitType("ACCELERATION");
        public static readonly UnitType JERK = new UnitType("JERK");
        public static readonly UnitType SPEED_SPEC = new UnitType("SPEED_SPEC");
        public static readonly UnitType ACCELERATION_SPEC = new UnitType("ACCELERATION_SPEC");
        public static readonly UnitType TIME = new UnitType("TIME");
        public static readonly UnitType CURRENT = new UnitType("CURRENT");
		public static readonly UnitType VOLTAGE = new UnitType("VOLTAGE");
		public static readonly UnitType TORQUE = new UnitType("TORQUE");
		public static readonly UnitType ROTATION_SPEED = new UnitType("ROTATION_SPEED");
		public static readonly UnitType PERCENT = new UnitType("PERCENT");
		public static readonly UnitType DEGREE = new UnitType("DEGREE");

		private static readonly Dictionary<string, UnitType> map;

        /// <summary>
        /// Runs after the field initializers above, so every instance already exists. NONE is
        /// stored under the empty string, because its Name returns "".
        /// </summary>
        static UnitType() {
            map = new Dictionary<string, UnitType>();
            map.Add(NONE.Name , NONE );
            map.Add( POSITION.Name , POSITION );
            map.Add( SPEED.Name , SPEED );
            map.Add( ACCELERATION.Name, ACCELERATION ); 
            map.Add( JERK.Name , JERK );
            map.Add( SPEED_SPEC.Name , SPEED_SPEC );
            map.Add( ACCELERATION_SPEC.Name , ACCELERATION_SPEC );
            map.Add( TIME.Name , TIME );
            map.Add( CURRENT.Name , CURRENT );
            map.Add( VOLTAGE.Name , VOLTAGE );
            map.Add( TORQUE.Name , TORQUE );
            map.Add( ROTATION_SPEED.Name , ROTATION_SPEED );
            map.Add( PERCENT.Name , PERCENT );
            map.Add( DEGREE.Name , DEGREE );

        }

        /// <summary>
        /// null and "" give NONE. An unknown name such as "FORCE" gets a new instance stored in the
        /// map, so later lookups of that name return the same instance and reference comparisons
        /// hold.
        /// </summary>
        public static UnitType GetUnitType( string name)
        {
            if ( name == null || name.Equals("")) return NONE;
            if (!map.ContainsKey( name )) map.Add( name , new UnitType(name));
            return map[ name ] ;
        }

        private readonly string unit;

        private UnitType( string unit )
        {
            this.unit = unit ;
        }

        public string Name {
            get{
                // NONE reports an empty name, so it displays as no unit.
                if ( this == NONE) return "" ;
                return unit ; 
            }
        }

        /// <summary>
        /// Compares by reference against the shared instances. Without a provider, POSITION, SPEED
        /// and the others fall through to their name, e.g. "SPEED". DEGREE yields "°" whether or
        /// not a provider is given.
        /// </summary>
        public string GetUnit( IUnitConfiguration provider )
        {
            if ( provider != null) {
                if ( this == POSITION ) return provider.GetUnitPosition();
                if ( this == SPEED) return provider.GetUnitSpeed();
                if ( this == ACCELERATION ) return provider.GetUnitAcceleration();
                if ( this == SPEED_SPEC ) return provider.GetUnitSpeedSpecifiedIn();
                if ( this == ACCELERATION_SPEC ) return provider.GetUnitAccelerationSpecifiedIn() ;
                if ( this == JERK ) return provider.GetUnitJerk() ;
            }
			if (this == DEGREE) return "°";

			return Name ; //default, if neichts anderes angegeben wurde
        }
    }//class UnitType
}//namespace Solnolia.Motion.Programming.WizardXXL
