/*
 * Swaps WCF's per-operation data contract serializer for NetDataContractSerializer, which writes
 * CLR type names into the XML, and limits which types it will create when reading. When
 * UseNetDataContractSerializerAttribute is placed on an operation, WCF calls its Apply methods on
 * the client and service sides. Each call removes the operation's
 * DataContractSerializerOperationBehavior and adds a NetDataContractOperationBehavior in its
 * place. Every serializer that behavior creates carries an OperationTypesBinder, which throws for
 * any type named in a message that is not an allowed operation type.
 */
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
            // The serializer gets only the root name and namespace, because it reads CLR types
            // from the message itself; the requested type and known types go to the binder, which
            // decides what may be built.
            return new System.Runtime.Serialization.NetDataContractSerializer(name, ns) { Binder = new OperationTypesBinder(type, knownTypes) };
        }

        public override System.Runtime.Serialization.XmlObjectSerializer CreateSerializer(
            System.Type type,
            XmlDictionaryString name,
            XmlDictionaryString ns,
            IList<System.Type> knownTypes
        )
        {
            // Same as the string overload, for dictionary-string names.
            return new System.Runtime.Serialization.NetDataContractSerializer(name, ns) { Binder = new OperationTypesBinder(type, knownTypes) };
        }
    }

    /// <summary>
    /// Binds only the operation's own types, so that a message cannot make the serializer build any other type
    /// </summary>
    class OperationTypesBinder : System.Runtime.Serialization.SerializationBinder
    {
        readonly System.Type operationType;
        readonly IList<System.Type> knownTypes;

        public OperationTypesBinder(System.Type operationType, IList<System.Type> knownTypes)
        {
            this.operationType = operationType;
            this.knownTypes = knownTypes;
        }

        public override System.Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null for an unresolvable name, which is rejected below with the
            // same exception as a disallowed type.
            var type = System.Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsOperationType(type))
                throw new System.Runtime.Serialization.SerializationException("Type not allowed here: " + typeName);
            return type;
        }

        bool IsOperationType(System.Type type)
        {
            // Arrays are judged by element type, so int[][] recurses twice down to int.
            if (type.IsArray)
                return IsOperationType(type.GetElementType());
            // The assembly clause admits any type from the operation type's own assembly, unless
            // that is the core library; for an operation on string, that clause is false. Generic
            // types such as List<int> from the core library therefore pass only if listed as known
            // types.
            return type == operationType || knownTypes.Contains(type) || type.IsPrimitive || type.IsEnum || type == typeof(string)
                || (type.Assembly == operationType.Assembly && type.Assembly != typeof(object).Assembly);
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
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void ApplyDispatchBehavior(
            OperationDescription description,
            System.ServiceModel.Dispatcher.DispatchOperation dispatch
        )
        {
            ReplaceDataContractSerializerOperationBehavior(description);
        }

        public void Validate(OperationDescription description)
        {
        }

        #endregion

        static void ReplaceDataContractSerializerOperationBehavior(OperationDescription description)
        {
            // If the operation has no data contract serializer behavior, it is left unchanged.
            var serializerBehavior = description.Behaviors
                .Find<DataContractSerializerOperationBehavior>();
            if (serializerBehavior == null)
                return;
            description.Behaviors.Remove(serializerBehavior);
            description.Behaviors.Add(new NetDataContractOperationBehavior(description));
        }
    }
}
