/*
 * Defines integer help identifiers as constants in numeric blocks whose name prefixes (Motion,
 * MC_Motion, MotionSetupJS, MotionSetup, SystemCommand) follow their ranges. Being const, each
 * value is copied into the code that uses it when that code compiles, so changing a number here
 * takes effect elsewhere only after those callers are rebuilt.
 */
namespace Solnolia.Common;

public class HelpID
{
	/// <summary>
	/// The Motion block runs from 120000 to 120013 with gaps (120002, 120004 and 120007 are
	/// unassigned); nothing here checks for duplicates, so a new value must avoid every existing
	/// one.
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
	/// MC_Motion values run without gaps from 120021 to 120038; later MC_Motion cam and couple
	/// values resume at 120167, after the setup pages.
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
	/// MotionWizardOsci takes 120039, directly after the MC_Motion run, although it does not share
	/// that prefix.
	/// </summary>
	public const int MotionWizardOsci = 120039;

	/// <summary>
	/// The MotionSetupJS_JM2xx pages use 120100 to 120113, one number per page in declaration
	/// order.
	/// </summary>
	public const int MotionSetupJS_JM2xx_Axis = 120100;

	public const int MotionSetupJS_JM2xx_Amplifier = 120101;

	public const int MotionSetupJS_JM2xx_Motor = 120102;

	public const int MotionSetupJS_JM2xx_Monitoring = 120103;

	public const int MotionSetupJS_JM2xx_ControlPosition = 120104;

	public const int MotionSetupJS_JM2xx_ControlSpeed = 120105;

	public const int MotionSetupJS_JM2xx_ControlCurrent = 120106;

	public const int MotionSetupJS_JM2xx_Referencing = 120107;

	public const int MotionSetupJS_JM2xx_MovePtp = 120108;

	public const int MotionSetupJS_JM2xx_Errors = 120109;

	public const int MotionSetupJS_JM2xx_Warnings = 120110;

	public const int MotionSetupJS_JM2xx_Status = 120111;

	public const int MotionSetupJS_JM2xx_Reversing = 120112;

	public const int MotionSetupJS_JM2xx_Feedback = 120113;

	/// <summary>
	/// The MC variant of the same page set starts 20 higher at 120120, so Axis is 120100 against
	/// 120120, and that offset holds through Errors (120109 against 120129).
	/// </summary>
	public const int MotionSetupJS_MC_JM2xx_Axis = 120120;

	public const int MotionSetupJS_MC_JM2xx_Amplifier = 120121;

	public const int MotionSetupJS_MC_JM2xx_Motor = 120122;

	public const int MotionSetupJS_MC_JM2xx_Monitoring = 120123;

	public const int MotionSetupJS_MC_JM2xx_ControlPosition = 120124;

	public const int MotionSetupJS_MC_JM2xx_ControlSpeed = 120125;

	public const int MotionSetupJS_MC_JM2xx_ControlCurrent = 120126;

	public const int MotionSetupJS_MC_JM2xx_Referencing = 120127;

	public const int MotionSetupJS_MC_JM2xx_MovePtp = 120128;

	public const int MotionSetupJS_MC_JM2xx_Errors = 120129;

	/// <summary>
	/// From Warnings on, the offset is 21 (120110 against 120131) because 120130 is skipped.
	/// </summary>
	public const int MotionSetupJS_MC_JM2xx_Warnings = 120131;

	public const int MotionSetupJS_MC_JM2xx_Status = 120132;

	public const int MotionSetupJS_MC_JM2xx_Reversing = 120133;

	/// <summary>
	/// Feedback here is -1, the only negative value in the class, so it lies outside every block
	/// and equals no other identifier.
	/// </summary>
	public const int MotionSetupJS_MC_JM2xx_Feedback = -1;

	/// <summary>
	/// Geo pages occupy 120150 to 120159, skipping 120154.
	/// </summary>
	public const int MotionSetupJS_MC_Geo_Dynamics = 120150;

	public const int MotionSetupJS_MC_Geo_Kinematics = 120151;

	public const int MotionSetupJS_MC_Geo_Linear = 120152;

	public const int MotionSetupJS_MC_Geo_Circle = 120153;

	public const int MotionSetupJS_MC_Geo_Spline = 120155;

	public const int MotionSetupJS_MC_Geo_Errors = 120156;

	public const int MotionSetupJS_MC_Geo_Status = 120157;

	public const int MotionSetupJS_MC_Geo_Ptp = 120158;

	public const int MotionSetupJS_MC_Geo_Orientation = 120159;

	/// <summary>
	/// Tec pages follow at 120160 to 120166, and the numbering continues straight into the
	/// MC_Motion cam and couple values at 120167.
	/// </summary>
	public const int MotionSetupJS_MC_Tec_MasterParameter = 120160;

	public const int MotionSetupJS_MC_Tec_MasterPtp = 120161;

	public const int MotionSetupJS_MC_Tec_MasterCoupling = 120162;

	public const int MotionSetupJS_MC_Tec_FollowerParameter = 120163;

	public const int MotionSetupJS_MC_Tec_FollowerPtp = 120164;

	public const int MotionSetupJS_MC_Tec_Errors = 120165;

	public const int MotionSetupJS_MC_Tec_Status = 120166;

	public const int MC_MotionCamActivate = 120167;

	public const int MC_MotionCamDefine = 120168;

	public const int MC_MotionCamLoad = 120169;

	public const int MC_MotionCamRead = 120170;

	public const int MC_MotionMoveCouple = 120171;

	public const int MC_MotionMoveDecouple = 120172;

	/// <summary>
	/// MotionSetup_JM2xx starts a separate base at 120832, with 18 pages numbered consecutively up
	/// to 120849.
	/// </summary>
	public const int MotionSetup_JM2xx_MotionSetup = 120832;

	public const int MotionSetup_JM2xx_Mechanism = 120833;

	public const int MotionSetup_JM2xx_Drive = 120834;

	public const int MotionSetup_JM2xx_Amplifier = 120835;

	public const int MotionSetup_JM2xx_Motor = 120836;

	public const int MotionSetup_JM2xx_Brake = 120837;

	public const int MotionSetup_JM2xx_Feedback = 120838;

	public const int MotionSetup_JM2xx_IO = 120839;

	public const int MotionSetup_JM2xx_Control = 120840;

	public const int MotionSetup_JM2xx_ControlCurrent = 120841;

	public const int MotionSetup_JM2xx_ControlVelocity = 120842;

	public const int MotionSetup_JM2xx_ControlPosition = 120843;

	public const int MotionSetup_JM2xx_ManualOperation = 120844;

	public const int MotionSetup_JM2xx_CommOffset = 120845;

	public const int MotionSetup_JM2xx_Referencing = 120846;

	public const int MotionSetup_JM2xx_Ptp = 120847;

	public const int MotionSetup_JM2xx_Reversing = 120848;

	public const int MotionSetup_JM2xx_Status = 120849;

	/// <summary>
	/// The MC_JM2xx set repeats the same 18 pages at a base 256 higher (121088), so each page
	/// differs from its JM2xx counterpart by exactly 256, for example Status 120849 against 121105.
	/// </summary>
	public const int MotionSetup_MC_JM2xx_MotionSetup = 121088;

	public const int MotionSetup_MC_JM2xx_Mechanism = 121089;

	public const int MotionSetup_MC_JM2xx_Drive = 121090;

	public const int MotionSetup_MC_JM2xx_Amplifier = 121091;

	public const int MotionSetup_MC_JM2xx_Motor = 121092;

	public const int MotionSetup_MC_JM2xx_Brake = 121093;

	public const int MotionSetup_MC_JM2xx_Feedback = 121094;

	public const int MotionSetup_MC_JM2xx_IO = 121095;

	public const int MotionSetup_MC_JM2xx_Control = 121096;

	public const int MotionSetup_MC_JM2xx_ControlCurrent = 121097;

	public const int MotionSetup_MC_JM2xx_ControlVelocity = 121098;

	public const int MotionSetup_MC_JM2xx_ControlPosition = 121099;

	public const int MotionSetup_MC_JM2xx_ManualOperation = 121100;

	public const int MotionSetup_MC_JM2xx_CommOffset = 121101;

	public const int MotionSetup_MC_JM2xx_Referencing = 121102;

	public const int MotionSetup_MC_JM2xx_Ptp = 121103;

	public const int MotionSetup_MC_JM2xx_Reversing = 121104;

	public const int MotionSetup_MC_JM2xx_Status = 121105;

	/// <summary>
	/// Virtual, shadow, external and external JX2 axes each get a base 32 apart (121344, 121376,
	/// 121408, 121440), holding only the pages listed for that axis kind.
	/// </summary>
	public const int MotionSetup_MC_VirtualAxis_MotionSetup = 121344;

	public const int MotionSetup_MC_VirtualAxis_Mechanism = 121345;

	public const int MotionSetup_MC_VirtualAxis_ManualOperation = 121346;

	public const int MotionSetup_MC_VirtualAxis_Ptp = 121347;

	public const int MotionSetup_MC_VirtualAxis_Status = 121348;

	public const int MotionSetup_MC_ShadowAxis_MotionSetup = 121376;

	/// <summary>
	/// Shadow axis status is its base plus 2 (121378), leaving 121377 unassigned.
	/// </summary>
	public const int MotionSetup_MC_ShadowAxis_Status = 121378;

	public const int MotionSetup_MC_ExternalAxis_MotionSetup = 121408;

	public const int MotionSetup_MC_ExternalAxis_Mechanism = 121409;

	public const int MotionSetup_MC_ExternalAxis_Status = 121410;

	public const int MotionSetup_MC_ExternalAxisJX2_MotionSetup = 121440;

	public const int MotionSetup_MC_ExternalAxisJX2_Mechanism = 121441;

	public const int MotionSetup_MC_ExternalAxisJX2_Status = 121442;

	/// <summary>
	/// The install-libraries dialog sits alone at 121501, between the axis bases and the JM1xxx
	/// block.
	/// </summary>
	public const int HID_InstallLibrariesDialog = 121501;

	/// <summary>
	/// JM1xxx pages run consecutively from 121600 to 121619; the page list differs from the JM2xx
	/// one (Encoder, Limitations and FeedForward appear), so positions within the two families do
	/// not line up by a fixed offset.
	/// </summary>
	public const int MotionSetup_MC_JM1xxx_MotionSetup = 121600;

	public const int MotionSetup_MC_JM1xxx_Mechanism = 121601;

	public const int MotionSetup_MC_JM1xxx_Drive = 121602;

	public const int MotionSetup_MC_JM1xxx_Amplifier = 121603;

	public const int MotionSetup_MC_JM1xxx_Motor = 121604;

	public const int MotionSetup_MC_JM1xxx_Brake = 121605;

	public const int MotionSetup_MC_JM1xxx_Encoder = 121606;

	public const int MotionSetup_MC_JM1xxx_IO = 121607;

	public const int MotionSetup_MC_JM1xxx_Control = 121608;

	public const int MotionSetup_MC_JM1xxx_Limitations = 121609;

	public const int MotionSetup_MC_JM1xxx_ControlCurrent = 121610;

	public const int MotionSetup_MC_JM1xxx_ControlVelocity = 121611;

	public const int MotionSetup_MC_JM1xxx_ControlPosition = 121612;

	public const int MotionSetup_MC_JM1xxx_FeedForward = 121613;

	public const int MotionSetup_MC_JM1xxx_ManualOperation = 121614;

	public const int MotionSetup_MC_JM1xxx_CommOffset = 121615;

	public const int MotionSetup_MC_JM1xxx_Referencing = 121616;

	public const int MotionSetup_MC_JM1xxx_Ptp = 121617;

	public const int MotionSetup_MC_JM1xxx_Reversing = 121618;

	public const int MotionSetup_MC_JM1xxx_Status = 121619;

	/// <summary>
	/// The global settings identifier stands alone at 121700.
	/// </summary>
	public const int MotionSetup_MC_Global_Settings = 121700;

	/// <summary>
	/// The two system command values start at 121856 and follow on by one.
	/// </summary>
	public const int SystemCommand_StopPubSub = 121856;

	public const int SystemCommand_RestartPubSub = 121857;
}
