/*
 * View model for a technology group made of one master axis and at least one follower axis, built
 * from the group configuration and the full set of axis configurations. The constructor validates
 * member IDs and creates a member view model per axis. It registers each member's update items and
 * sorts followers by coupling type into electronic-gear and cam lists. Status items and commands
 * are then bound to the item provider, and values from a per-group temporary parameter file are
 * loaded if that file exists. Parameter files go through McxTechnoParameterFile, with online mode
 * taken from one status item's connection state.
 */
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Solnolia.Controls;
using System.Windows.Threading;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.ViewModel.McxTechno
{
	public class McxTechnoViewModel : McxMotionObjectViewModel<IMcxTechnoConfig>, IMcxMotionGroupViewModel, IUpdateItems
	{
		private readonly McxTechnoSettings _technoSettings;
		private readonly ObservableCollection<McxTechnoMemberViewModel> _followerModels = new ObservableCollection<McxTechnoMemberViewModel>();
		private readonly ObservableCollection<McxTechnoMemberViewModel> _followerModelsElGear = new ObservableCollection<McxTechnoMemberViewModel>();
		private readonly ObservableCollection<McxTechnoMemberViewModel> _followerModelsCam = new ObservableCollection<McxTechnoMemberViewModel>();
		private readonly ObservableCollection<McxTechnoMemberViewModel> _memberModels = new ObservableCollection<McxTechnoMemberViewModel>();
		private McxTechnoMemberViewModel _masterModel;
		private readonly McxTechnoCommands _commands;

		private readonly FileInfo _tmpParamFile;

		public McxTechnoViewModel(IMcxProjectContext projectContext, IMcxTechnoConfig technoConfig, McxConnection mcxConnection, IEnumerable<IMcxAxisConfig> axisConfigs)
			: base(projectContext, technoConfig, mcxConnection)
		{
			_technoSettings = new McxTechnoSettings(technoConfig.Name, projectContext.TempFileDir);

			// Runs before any member is built, so duplicate IDs or missing axis configurations
			// fail with a specific message.
			CheckConfiguration(technoConfig, axisConfigs);

			// Materialized once because the axis configurations are searched once per member
			// below.
			var axisConfigList = axisConfigs.ToList();

			// init master model
			var masterAxisConfig = axisConfigList.SingleOrDefault(m => m.ObjectID == technoConfig.MasterObjectID);
			if (null != masterAxisConfig)
			{
				// The master is added before any follower, so it is always the first element of
				// Members.
				_masterModel = new McxTechnoMemberViewModel(projectContext.McxInfo, technoConfig.ObjectID, masterAxisConfig, mcxConnection, _apiReference);
				_memberModels.Add(_masterModel);
				foreach (var item in _masterModel.UpdateItems)
					AddToUpdateGroup(item);
			}
			else
				throw new ArgumentException("Configuration for techno master axis not found.");

			// init slave/follower models
			foreach (var followerConfig in technoConfig.Followers)
			{
				// SingleOrDefault throws InvalidOperationException if two axis configurations
				// share this ID.
				var followerAxisConfig = axisConfigList.SingleOrDefault(m => m.ObjectID == followerConfig.ObjectID);
				// After CheckConfiguration succeeded this cannot be null, since every follower ID
				// was confirmed to have an axis configuration.
				if (null != followerAxisConfig)
				{
					McxTechnoMemberViewModel followerModel = new McxTechnoMemberViewModel(projectContext.McxInfo, followerConfig, followerAxisConfig, mcxConnection, _apiReference);
					_followerModels.Add(followerModel);
					_memberModels.Add(followerModel);
					foreach (var item in followerModel.UpdateItems)
						AddToUpdateGroup(item);

					// Followers of any other coupling type stay only in Followers and Members.
					switch (followerConfig.CouplingType)
					{
						case TechnoCouplingType.ElGear:
							_followerModelsElGear.Add(followerModel);
							break;
						case TechnoCouplingType.Cam:
							_followerModelsCam.Add(followerModel);
							break;
					}
				}
			}

			// Reached when the configuration lists no followers at all.
			if (_followerModels.Count == 0)
				throw new ArgumentException("Invalid techno group configuration: no follower axes found.");

			Status = new TechnoReadStatus(_itemProvider);
			// Commands receive Members with the master first, then followers in configuration
			// order.
			_commands = new McxTechnoCommands(technoConfig.ObjectID, _memberModels, mcxConnection, _itemProvider);

			// For example, a group named T1 uses "Temp_T1.ini_" in the project temp directory.
			_tmpParamFile = new FileInfo(Path.Combine(projectContext.TempFileDir.FullName, "Temp_" + technoConfig.Name + ".ini_"));
			// Runs last, after members, Status and commands exist, because the loader receives
			// this whole view model.
			LoadTempOfflineValues();
		}

		/// <summary>
		/// Example: master 3 with followers 4 and 3 gives the ID list [3, 4, 3]; there are 3
		/// members but only 2 distinct IDs, so it throws. Otherwise every distinct ID must match at
		/// least one axis configuration.
		/// </summary>
		private void CheckConfiguration(IMcxTechnoConfig technoConfig, IEnumerable<IMcxAxisConfig> axisConfigs)
		{
			int numMembers = 1 + technoConfig.Followers.Count();

			List<int> objectIDs = new List<int>();
			objectIDs.Add(technoConfig.MasterObjectID);
			objectIDs.AddRange(technoConfig.Followers.Select(m => m.ObjectID));

			var distinctObjectIDs = objectIDs.Distinct().ToList();
			if (distinctObjectIDs.Count() < numMembers)
				throw new ArgumentException("Invalid techno member configuration: duplicate member object IDs");

			var axisConfigList = axisConfigs.ToList();
			foreach (var objID in distinctObjectIDs)
			{
				if (axisConfigList.FirstOrDefault(m => m.ObjectID == objID) is null)
					throw new ArgumentException($"Invalid techno member configuration: missing axis configuration for member ID {objID}");
			}
		}

		public McxTechnoSettings Settings => _technoSettings;

		public McxTechnoMemberViewModel Master => _masterModel;

		public ObservableCollection<McxTechnoMemberViewModel> Followers => _followerModels;

		public ObservableCollection<McxTechnoMemberViewModel> FollowersElGear => _followerModelsElGear;
		public ObservableCollection<McxTechnoMemberViewModel> FollowersCam => _followerModelsCam;

		public ObservableCollection<McxTechnoMemberViewModel> Members => _memberModels;

		public TechnoReadStatus Status { get; }

		/// <summary>
		/// Holds four integer status items fetched from the item provider by fixed identifiers; its
		/// constructor is reachable only from this assembly or derived types.
		/// </summary>
		public class TechnoReadStatus
		{
			protected internal TechnoReadStatus(IItemProvider itemProvider)
			{
				OperatingMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC029002");
				OperatingState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC029003");
				TypeOfMotion = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC029004");
				SlopeState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC029005");
			}

			public IJetNumericDataItem<int> OperatingMode { get; }
			public IJetNumericDataItem<int> OperatingState { get; }
			public IJetNumericDataItem<int> TypeOfMotion { get; }
			public IJetNumericDataItem<int> SlopeState { get; }
		}

		/// <summary>
		/// Each command property forwards to the single McxTechnoCommands instance created in the
		/// constructor; CmdEnable, CmdDisable and CmdClearErrors override base members.
		/// </summary>
		public ICommand CmdActivate => _commands.CmdActivate;
		public ICommand CmdDeactivate => _commands.CmdDeactivate;
		public override ICommand CmdEnable => _commands.CmdEnable;
		public override ICommand CmdDisable => _commands.CmdDisable;
		public override ICommand CmdClearErrors => _commands.CmdClearErrors;
		public ICommand CmdCoupleAll => _commands.CmdCoupleAll;
		public ICommand CmdDecoupleAll => _commands.CmdDecoupleAll;
		public ICommand CmdMoveBase => _commands.CmdMoveBase;
		public ICommand CmdMoveBaseStop => _commands.CmdMoveBaseStop;

		/// <summary>
		/// Online means any connection state other than Disconnected; regular parameter files pass
		/// this flag, while the temp file is always handled as offline.
		/// </summary>
		private bool IsOnline => Status.OperatingState.ConnectionState != JetConnectionState.Disconnected;

		protected override void LoadFromFile(FileInfo parameterFile)
		{
			McxTechnoParameterFile.LoadParameterFile(this, parameterFile, IsOnline);
		}

		protected override void SaveToFile(FileInfo parameterFile)
		{
			McxTechnoParameterFile.SaveParameterFile(this, parameterFile, IsOnline);
		}

		/// <summary>
		/// A missing temp file is not an error; if the file exists, its values are loaded with
		/// online set to false.
		/// </summary>
		private void LoadTempOfflineValues()
		{
			if (File.Exists(_tmpParamFile.FullName))
				McxTechnoParameterFile.LoadParameterFile(this, _tmpParamFile, false);
		}

		public override void SaveTempOfflineValues()
		{
			// Exceptions while writing the temp file are printed to the console and not rethrown,
			// so callers never see a failure.
			try
			{
				McxTechnoParameterFile.SaveParameterFile(this, _tmpParamFile, false);
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}
	}
}
