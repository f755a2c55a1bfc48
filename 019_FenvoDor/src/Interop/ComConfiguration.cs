/*
 * Builds the COM-facing snapshot of a project's configuration in one step. The axis list, axis
 * groups and controller wrapper are created once, in the constructor. Directory paths are captured
 * as full path strings at that moment. Only Name reads the hardware configuration live.
 */
using System.Linq;
using System.Runtime.InteropServices;
using Solnolia.Common.Workspace;
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;

namespace FenvoDor.Interop;

[ComVisible( true )]
public class ComConfiguration
{
	public ComConfiguration( HardwareManagerClient hwmClient, IProjectContext projectContext )
	{
		_hwConfig = projectContext.HardwareConfig;
		var axList = _hwConfig.GetAxisList().Select( ax => new ComAxis( ax ) ).ToList();
		var agList = _hwConfig.GetAxisGroupList().Select(g => new ComAxesGroup( _hwConfig, g )).ToList();
		this.Axes = new ComAxes( axList );
		this.AxesGroups = new ComAxesGroups( agList );
		// Cast with as: if the controller does not implement IControllerData, ComController wraps
		// null and its properties fail when read.
		this.Controller = new( projectContext.HardwareConfig.Controller as IControllerData );
		this.OutputDirectory = projectContext.ProjectConfigOutputDir.FullName;
		this.IntermediateDirectory = projectContext.ProjectConfigMotionTempDir.FullName;
		this.STXProjectFolderName = projectContext.ProjectRootDir.FullName;
	}

	public string Name => _hwConfig.Name;
	public ComAxes Axes { get; private set; }
	public ComAxesGroups AxesGroups { get; private set;  }
	public ComController Controller { get; private set; }
	public string OutputDirectory { get; private set; }
	public string IntermediateDirectory { get; private set; }
	public string STXProjectFolderName { get; private set; }

	private readonly IHardwareConfiguration _hwConfig;
}
