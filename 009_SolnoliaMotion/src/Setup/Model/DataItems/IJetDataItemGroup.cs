/*
 * Named, disposable group of data items that also serves as a data source, with switchable cyclic
 * updates.
 */
using System;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    public interface IJetDataItemGroup : ISetupDataSource, IJetDataItemInfoSource, IDisposable
    {
        string Name { get; }

        bool CyclicUpdateEnabled { get; set; }
    }
}
