using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Solnolia.StxVM
{
    /// <summary>
    ///     Encapsulation of <see cref="NetDataContractSerializer" />
    /// </summary>
    public class NetDataContractOperationBehavior : DataContractSerializerOperationBehavior
    {
        /// <summary>
        /// Swaps the default DataContractSerializer for NetDataContractSerializer. That serializer
        /// writes CLR type information into each message, so both ends must have the same .NET
        /// types.
        /// </summary>
        public NetDataContractOperationBehavior(OperationDescription operation)
            : base(operation)
        {
        }

        public NetDataContractOperationBehavior(OperationDescription operation, DataContractFormatAttribute dataContractFormatAttribute)
            : base(operation, dataContractFormatAttribute)
        {
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            // The type and known-types arguments are ignored. NetDataContractSerializer resolves
            // types from the type information it embeds in the stream.
            return new NetDataContractSerializer(name, ns);
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            return new NetDataContractSerializer(name, ns);
        }
    }

    /// <summary>
    /// Put this on an operation to switch it to NetDataContractSerializer on both the client and
    /// the service side.
    /// </summary>
    public class UseNetDataContractSerializerAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy)
        {
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch)
        {
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void Validate(OperationDescription description)
        {
        }

        private static void ReplaceDataContractSerializerOperationBehavior(OperationDescription description)
        {
            var dataContractBehavior = description.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
            // If there is no DataContractSerializerOperationBehavior, for example under
            // XmlSerializer format, the operation is left unchanged.
            if (dataContractBehavior == null)
            {
                return;
            }
            description.Behaviors.Remove(dataContractBehavior);
            description.Behaviors.Add(new NetDataContractOperationBehavior(description));
        }
    }
}
