/*
 * Keeps the list of open project contexts and the active project configuration in static fields,
 * so every instance shares the same state. Contexts are matched by project name and configuration
 * name, and adding one with an existing pair replaces the old entry. Setting ActiveProjectConfig
 * raises HwConfigChanged for all subscribers, whichever instance they subscribed through.
 */
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Common.Services
{
   public class ProjectService : IProjectService
   {
      private static readonly List<IProjectContext> _projectContexts = new List<IProjectContext>();
      private static ProjectConfig _activeProjectConfig = new ProjectConfig();

      /// <summary>
      /// A replacement removes the old match before appending, so the new context ends up at the
      /// end of the list.
      /// </summary>
      public static void AddProjectContext(IProjectContext projectContext)
      {
         if (_projectContexts.FirstOrDefault(pc => pc.ProjectName == projectContext.ProjectName &&
                                                   pc.ProjectConfigName == projectContext.ProjectConfigName) != null)
         {
            RemoveProjectContext(new ProjectConfig(projectContext.ProjectName, projectContext.ProjectConfigName));
         }

         _projectContexts.Add(projectContext);
      }

      public static void RemoveProjectContext(ProjectConfig projectConfig)
      {
         IProjectContext removeProjContext = _projectContexts.FirstOrDefault(pc => pc.ProjectName == projectConfig.Project &&
                                                                               pc.ProjectConfigName == projectConfig.Config);
         if (removeProjContext != null)
         {
            _projectContexts.Remove(removeProjContext);
         }
      }

      public IProjectContext ProjectContext(ProjectConfig projectConfig)
      {
         // A null configuration, or one with no matching context, yields null.
         if (projectConfig == null)
            return null;

         return _projectContexts.FirstOrDefault(pc => pc.ProjectName == projectConfig.Project &&
                                                      pc.ProjectConfigName == projectConfig.Config);
      }

      public static List<IProjectContext> GetOpenProjectContexts()
      {
         // Returns the live list, not a copy, so changes made through it alter the service's
         // shared state.
         return _projectContexts;
      }

      public IProjectContext ActiveProjectContext()
      {
         return _projectContexts.FirstOrDefault(pc => pc.ProjectName == ActiveProjectConfig.Project &&
                                                      pc.ProjectConfigName == ActiveProjectConfig.Config);
      }

      /// <summary>
      /// The getter is private, so outside code can only set the active configuration. Each set
      /// raises the event with the new configuration as sender, even when the value is unchanged.
      /// </summary>
      public static ProjectConfig ActiveProjectConfig
      {
         private get
         {
            return _activeProjectConfig;
         }
         set
         {
            _activeProjectConfig = value;
            if (NotifyHwConfigChanged != null)
            {
               NotifyHwConfigChanged(_activeProjectConfig, EventArgs.Empty);
            }
         }
      }

      private static event EventHandler NotifyHwConfigChanged;
      private readonly object _lockEventHwChanged = new object();
      /// <summary>
      /// Add and remove forward to the static event, so a handler stays subscribed until removed,
      /// no matter which instance was used.
      /// </summary>
      event EventHandler IProjectService.HwConfigChanged
      {
         add
         {
            lock (_lockEventHwChanged)
            {
               NotifyHwConfigChanged += value;
            }
         }

         remove
         {
            lock (_lockEventHwChanged)
            {
               NotifyHwConfigChanged -= value;
            }
         }
      }
   }
}
