/*
 * Swaps WCF's data-contract serializer on an operation for NetDataContractSerializer, which writes
 * CLR type names into the XML, and limits which of those names can be resolved when reading. The
 * attribute, placed on an operation, replaces its DataContractSerializerOperationBehavior when
 * client or dispatch behavior is applied. The replacement's CreateSerializer overloads give each
 * serializer an OperationTypesBinder built from the operation type and known types. That binder
 * resolves each incoming type name and throws SerializationException unless IsOperationType
 * accepts it.
 */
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
            // The serializer gets only name and namespace; type and knownTypes reach it only
            // through the binder, which decides what may be bound.
            return new NetDataContractSerializer(name, ns) { Binder = new OperationTypesBinder(type, knownTypes) };
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            return new NetDataContractSerializer(name, ns) { Binder = new OperationTypesBinder(type, knownTypes) };
        }
    }

    /// <summary>
    ///     Binds only the operation's own types, so that a message cannot make the serializer build any other type
    /// </summary>
    internal class OperationTypesBinder : SerializationBinder
    {
        private readonly Type operationType;
        private readonly IList<Type> knownTypes;

        public OperationTypesBinder(Type operationType, IList<Type> knownTypes)
        {
            this.operationType = operationType;
            this.knownTypes = knownTypes;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // This Type.GetType overload returns null for an unresolvable name instead of
            // throwing, so unknown types fall into the same rejection.
            var type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsOperationType(type))
            {
                throw new SerializationException("Type not allowed here: " + typeName);
            }
            return type;
        }

        private bool IsOperationType(Type type)
        {
            // Arrays are judged by element type, recursively, so int[][] reduces to int and passes
            // as primitive.
            if (type.IsArray)
            {
                return IsOperationType(type.GetElementType());
            }
            // The last clause admits any type from the operation type's assembly, except the core
            // library: with operationType string, it is false, so types such as List<int> from
            // that library pass only if listed in knownTypes.
            return type == operationType || knownTypes.Contains(type) || type.IsPrimitive || type.IsEnum || type == typeof(string)
                || (type.Assembly == operationType.Assembly && type.Assembly != typeof(object).Assembly);
        }
    }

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
            // With no data-contract behavior present, the operation keeps whatever serializer it
            // already has.
            var dataContractBehavior = description.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
            if (dataContractBehavior == null)
            {
                return;
            }
            // The old behavior is removed first so that it no longer supplies a serializer, and
            // its replacement is built from the description alone.
            description.Behaviors.Remove(dataContractBehavior);
            description.Behaviors.Add(new NetDataContractOperationBehavior(description));
        }
    }
}
