/*
 * Defines integer identifiers for motion setup pages and motion function blocks, grouped by axis
 * kind and by page. The hexadecimal IDs come in blocks spaced 0x100 apart, one block per axis
 * kind, with the page number in the low byte. The decimal IDs in the 120000 range cover the motion
 * functions and the JS setup pages. Every member is a compile-time constant, so callers build the
 * values into their own code and never create an instance.
 */
namespace Solnolia.Motion {
    /// <summary>
    /// With no access modifier, the class is internal to this assembly; it holds only constants, so
    /// it carries no state.
    /// </summary>
    class MotionHelpID {
        /// <summary>
        /// Block 0x1D800 (120832 in decimal) holds the plain JM2xx pages: low bytes 0x00 to 0x11
        /// number eighteen pages in a fixed order.
        /// </summary>
        public const int MotionSetup_JM2xx_MotionSetup = 0x1D800;
        public const int MotionSetup_JM2xx_Mechanism = 0x1D801;
        public const int MotionSetup_JM2xx_Drive = 0x1D802;
        public const int MotionSetup_JM2xx_Amplifier = 0x1D803;
        public const int MotionSetup_JM2xx_Motor = 0x1D804;
        public const int MotionSetup_JM2xx_Brake = 0x1D805;
        public const int MotionSetup_JM2xx_Feedback = 0x1D806;
        public const int MotionSetup_JM2xx_IO = 0x1D807;
        public const int MotionSetup_JM2xx_Control = 0x1D808;
        public const int MotionSetup_JM2xx_ControlCurrent = 0x1D809;
        public const int MotionSetup_JM2xx_ControlVelocity = 0x1D80A;
        public const int MotionSetup_JM2xx_ControlPosition = 0x1D80B;
        public const int MotionSetup_JM2xx_ManualOperation = 0x1D80C;
        public const int MotionSetup_JM2xx_CommOffset = 0x1D80D;
        public const int MotionSetup_JM2xx_Referencing = 0x1D80E;
        public const int MotionSetup_JM2xx_Ptp = 0x1D80F;
        public const int MotionSetup_JM2xx_Reversing = 0x1D810;
        public const int MotionSetup_JM2xx_Status = 0x1D811;

        /// <summary>
        /// Mirrors the block above at exactly 0x100 higher, with the same low byte for each page.
        /// For example, Brake is 0x1D805 there and 0x1D905 here, so an ID in this block is 0x1D900
        /// plus that page's offset in the plain block.
        /// </summary>
        public const int MotionSetup_MC_JM2xx_MotionSetup                       = 0x1D900;
        public const int MotionSetup_MC_JM2xx_Mechanism                         = 0x1D901;
        public const int MotionSetup_MC_JM2xx_Drive                             = 0x1D902;
        public const int MotionSetup_MC_JM2xx_Amplifier                         = 0x1D903;
        public const int MotionSetup_MC_JM2xx_Motor                             = 0x1D904;
        public const int MotionSetup_MC_JM2xx_Brake                             = 0x1D905;
        public const int MotionSetup_MC_JM2xx_Feedback                          = 0x1D906;
        public const int MotionSetup_MC_JM2xx_IO                                = 0x1D907;
        public const int MotionSetup_MC_JM2xx_Control                           = 0x1D908;
        public const int MotionSetup_MC_JM2xx_ControlCurrent                    = 0x1D909;
        public const int MotionSetup_MC_JM2xx_ControlVelocity                   = 0x1D90A;
        public const int MotionSetup_MC_JM2xx_ControlPosition                   = 0x1D90B;
        public const int MotionSetup_MC_JM2xx_ManualOperation                   = 0x1D90C;
        public const int MotionSetup_MC_JM2xx_CommOffset                        = 0x1D90D;
        public const int MotionSetup_MC_JM2xx_Referencing                       = 0x1D90E;
        public const int MotionSetup_MC_JM2xx_Ptp                               = 0x1D90F;
        public const int MotionSetup_MC_JM2xx_Reversing                         = 0x1D910;
        public const int MotionSetup_MC_JM2xx_Status                            = 0x1D911;

        /// <summary>
        /// The virtual-axis block at 0x1DA00 has only five pages and its own numbering.
        /// ManualOperation is 0x02 here but 0x0C in the JM2xx blocks, so offsets from those blocks
        /// do not carry over.
        /// </summary>
        public const int MotionSetup_MC_VirtualAxis_MotionSetup = 0x1DA00;
        public const int MotionSetup_MC_VirtualAxis_Mechanism = 0x1DA01;
        public const int MotionSetup_MC_VirtualAxis_ManualOperation = 0x1DA02;
        public const int MotionSetup_MC_VirtualAxis_Ptp             = 0x1DA03;
        public const int MotionSetup_MC_VirtualAxis_Status = 0x1DA04;


        /// <summary>
        /// The decimal identifiers start here. They run from 120000 to 120172, below 0x1D800
        /// (120832), so they never collide with the hex blocks. Gaps such as 120002, 120004 and
        /// 120007 mean a value cannot be derived by counting entries.
        /// </summary>
        public const int MotionClearError = 120000;
        public const int MotionHome = 120001;
        public const int MotionMovePtp = 120003;
        public const int MotionMoveVelocity = 120005;
        public const int MotionPower = 120006;
        public const int MotionReadValue = 120008;
        public const int MotionReadParameter = 120009;
        public const int MotionReadStatus = 120010;
        public const int MotionStop = 120011;
        public const int MotionWriteParameter = 120012;
        public const int MotionLoadParameter = 120013;
        /// <summary>
        /// The MC function IDs run from 120021 to 120038 without gaps. They are ordered
        /// alphabetically by the name after MC_Motion, except MoveOrientation, which comes last.
        /// </summary>
        public const int MC_MotionBuffer = 120021;
        public const int MC_MotionClearError = 120022;
        public const int MC_MotionGroup = 120023;
        public const int MC_MotionHome = 120024;
        public const int MC_MotionLoadParameter = 120025;
        public const int MC_MotionMoveCircle = 120026;
        public const int MC_MotionMoveLinear = 120027;
        public const int MC_MotionMovePtp = 120028;
        public const int MC_MotionMoveSpline = 120029;
        public const int MC_MotionMoveVelocity = 120030;
        public const int MC_MotionPower = 120031;
        public const int MC_MotionReadParameter = 120032;
        public const int MC_MotionReadStatus = 120033;
        public const int MC_MotionReadValue = 120034;
        public const int MC_MotionState = 120035;
        public const int MC_MotionStop = 120036;
        public const int MC_MotionWriteParameter = 120037;
        public const int MC_MotionMoveOrientation = 120038;

        /// <summary>
        /// The cam and coupling IDs at 120167 to 120172 continue directly after the last Tec setup
        /// ID, 120166, further down. The two groups therefore form one number sequence even though
        /// they are declared apart.
        /// </summary>
        public const int MC_MotionCamActivate = 120167;
        public const int MC_MotionCamDefine = 120168;
        public const int MC_MotionCamLoad = 120169;
        public const int MC_MotionCamRead = 120170;
        public const int MC_MotionMoveCouple = 120171;
        public const int MC_MotionMoveDecouple = 120172;

        /// <summary>
        /// The JS setup pages for JM2xx take fourteen consecutive values, 120100 to 120113.
        /// </summary>
        public const int MotionSetupJS_JM2xx_Axis            = 120100;
        public const int MotionSetupJS_JM2xx_Amplifier       = 120101;
        public const int MotionSetupJS_JM2xx_Motor           = 120102;
        public const int MotionSetupJS_JM2xx_Monitoring      = 120103;
        public const int MotionSetupJS_JM2xx_ControlPosition = 120104;
        public const int MotionSetupJS_JM2xx_ControlSpeed    = 120105;
        public const int MotionSetupJS_JM2xx_ControlCurrent  = 120106;
        public const int MotionSetupJS_JM2xx_Referencing     = 120107;
        public const int MotionSetupJS_JM2xx_MovePtp         = 120108;
        public const int MotionSetupJS_JM2xx_Errors          = 120109;
        public const int MotionSetupJS_JM2xx_Warnings        = 120110;
        public const int MotionSetupJS_JM2xx_Status          = 120111;
        public const int MotionSetupJS_JM2xx_Reversing       = 120112;
        public const int MotionSetupJS_JM2xx_Feedback        = 120113;

        /// <summary>
        /// The MC variant starts 20 higher, at 120120, and keeps that distance up to Errors (120109
        /// to 120129). After that, 120130 is skipped, so Warnings, Status and Reversing sit 21
        /// above their plain counterparts, for example Warnings 120110 to 120131.
        /// </summary>
        public const int MotionSetupJS_MC_JM2xx_Axis            = 120120;
        public const int MotionSetupJS_MC_JM2xx_Amplifier       = 120121;
        public const int MotionSetupJS_MC_JM2xx_Motor           = 120122;
        public const int MotionSetupJS_MC_JM2xx_Monitoring      = 120123;
        public const int MotionSetupJS_MC_JM2xx_ControlPosition = 120124;
        public const int MotionSetupJS_MC_JM2xx_ControlSpeed    = 120125;
        public const int MotionSetupJS_MC_JM2xx_ControlCurrent  = 120126;
        public const int MotionSetupJS_MC_JM2xx_Referencing     = 120127;
        public const int MotionSetupJS_MC_JM2xx_MovePtp         = 120128;
        public const int MotionSetupJS_MC_JM2xx_Errors          = 120129;
        public const int MotionSetupJS_MC_JM2xx_Warnings        = 120131;
        public const int MotionSetupJS_MC_JM2xx_Status          = 120132;
        public const int MotionSetupJS_MC_JM2xx_Reversing       = 120133;
        /// <summary>
        /// The value -1 lies outside every positive range in this class, so it matches none of the
        /// other identifiers.
        /// </summary>
        public const int MotionSetupJS_MC_JM2xx_Feedback        = -1;

        /// <summary>
        /// The Geo pages use 120150 to 120159, with 120154 unused, so Spline is 120155 rather than
        /// the next value after Circle.
        /// </summary>
        public const int MotionSetupJS_MC_Geo_Dynamics          = 120150;
        public const int MotionSetupJS_MC_Geo_Kinematics        = 120151;
        public const int MotionSetupJS_MC_Geo_Linear            = 120152;
        public const int MotionSetupJS_MC_Geo_Circle            = 120153;
        public const int MotionSetupJS_MC_Geo_Spline            = 120155;
        public const int MotionSetupJS_MC_Geo_Errors            = 120156;
        public const int MotionSetupJS_MC_Geo_Status            = 120157;
        public const int MotionSetupJS_MC_Geo_Ptp               = 120158;
        public const int MotionSetupJS_MC_Geo_Orientation       = 120159;

        /// <summary>
        /// The Tec pages continue from 120160 to 120166 in declaration order and end where the cam
        /// IDs begin at 120167.
        /// </summary>
        public const int MotionSetupJS_MC_Tec_MasterParameter   = 120160;
        public const int MotionSetupJS_MC_Tec_MasterPtp         = 120161;
        public const int MotionSetupJS_MC_Tec_MasterCoupling    = 120162;
        public const int MotionSetupJS_MC_Tec_FollowerParameter = 120163;
        public const int MotionSetupJS_MC_Tec_FollowerPtp       = 120164;
        public const int MotionSetupJS_MC_Tec_Errors            = 120165;    
        public const int MotionSetupJS_MC_Tec_Status            = 120166;
    }
}
