using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;

namespace Solnolia.StxVM
{
    /// <summary>
    /// DataContractSerializerOperationBehavior that uses NetDataContractSerializer
    /// </summary>
    public class NetDataContractOperationBehavior : DataContractSerializerOperationBehavior
    {
        public NetDataContractOperationBehavior(OperationDescription operation)
            : base(operation)
        {
        }

        public NetDataContractOperationBehavior(
            OperationDescription operation,
            DataContractFormatAttribute dataContractFormatAttribute
        )
            : base(operation, dataContractFormatAttribute)
        {
        }

        public override System.Runtime.Serialization.XmlObjectSerializer CreateSerializer(
            System.Type type,
            string name,
            string ns,
            IList<System.Type> knownTypes
        )
        {
            // The known-types list is ignored: NetDataContractSerializer writes CLR type names
            // into the stream. Both ends must therefore share the same assemblies.
            return new System.Runtime.Serialization.NetDataContractSerializer(name, ns);
        }

        public override System.Runtime.Serialization.XmlObjectSerializer CreateSerializer(
            System.Type type,
            XmlDictionaryString name,
            XmlDictionaryString ns,
            IList<System.Type> knownTypes
        )
        {
            return new System.Runtime.Serialization.NetDataContractSerializer(name, ns);
        }
    }

    /// <summary>
    /// Custom attribute to replace DataContractSerializerOperationBehavior with NetDataContractOperationBehavior
    /// </summary>
    public class UseNetDataContractSerializerAttribute : System.Attribute, IOperationBehavior
    {
        #region IOperationBehavior Members

        public void AddBindingParameters(
            OperationDescription description,
            System.ServiceModel.Channels.BindingParameterCollection parameters
        )
        {
        }

        public void ApplyClientBehavior(
            OperationDescription description,
            System.ServiceModel.Dispatcher.ClientOperation proxy
        )
        {
            // The client side must switch serializers too, because the wire format differs from
            // DataContractSerializer.
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void ApplyDispatchBehavior(
            OperationDescription description,
            System.ServiceModel.Dispatcher.DispatchOperation dispatch
        )
        {
            // The service side is switched the same way as the client side.
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void Validate(OperationDescription description)
        {
        }

        #endregion

        /// <summary>
        /// If no DataContractSerializerOperationBehavior is present, the description is left
        /// unchanged. This covers operations that use another serializer.
        /// </summary>
        static void ReplaceDataContractSerializerOperationBehavior(OperationDescription description)
        {
            var serializerBehavior = description.Behaviors
                .Find<DataContractSerializerOperationBehavior>();
            if (serializerBehavior == null)
                return;
            description.Behaviors.Remove(serializerBehavior);
            description.Behaviors.Add(new NetDataContractOperationBehavior(description));
        }
    }
}
