/*
 * Round-trips data objects through BinaryConverter and checks compression, including null. The
 * theory reflects over Prime.DataObjects for binary-serializable types that have a parameterless
 * constructor and implement IEquatable. It fills every writable property with a distinct sample
 * value, wraps the object in a one-element BinarySerializableList, serializes and deserializes the
 * list, and compares the single result with the original through IEquatable.Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Xunit;

namespace Prime.Tests.Common
{
	public class BinarySerializationTests
	{
		/// <summary>
		/// Every data object of Prime.DataObjects that the services hand over in a
		/// BinarySerializableList and that compares its stored fields through IEquatable.
		/// </summary>
		public static IEnumerable<object[]> DataObjectTypes() =>
			typeof(EmployeeData).Assembly.GetTypes()
				.Where(t => t.Namespace == "Prime.DataObjects" && t.IsPublic && !t.IsAbstract && typeof(IBinarySerializable).IsAssignableFrom(t)
					&& t.GetConstructor(Type.EmptyTypes) != null && typeof(IEquatable<>).MakeGenericType(t).IsAssignableFrom(t))
				.Select(t => new object[] { t });

		[Theory]
		[MemberData(nameof(DataObjectTypes))]
		public void DataObject_SurvivesTheBinaryRoundTripOfAServiceList(Type type)
		{
			object item = Activator.CreateInstance(type);
			int n = 1;
			// Only properties with a public setter and no index parameters are filled, and n grows
			// per property so that values differ between properties.
			foreach (var property in type.GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0))
			{
				// Nullable properties get a value of their underlying type; where SampleValue
				// returns null, the property keeps its default.
				object value = SampleValue(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, n++);
				if (value != null)
				{
					property.SetValue(item, value);
				}
			}
			// Array.CreateInstance yields an array typed as the data object itself, not object[],
			// to hand to the list's constructor.
			var items = Array.CreateInstance(type, 1);
			items.SetValue(item, 0);
			object list = Activator.CreateInstance(typeof(BinarySerializableList<>).MakeGenericType(type), items);

			object copy = ((IEnumerable)BinaryConverter.DeserializeByteArrayToType<object>(BinaryConverter.SerializeTypeToByteArray(list))).Cast<object>().Single();

			// Equals is invoked through the IEquatable<T> interface method, so the type's own
			// field comparison decides the result.
			Assert.True((bool)typeof(IEquatable<>).MakeGenericType(type).GetMethod("Equals").Invoke(item, new[] { copy }), type.Name + " changed on its way");
		}

		/// <summary>
		/// A value that differs from the default and from the other properties' values.
		/// </summary>
		private static object SampleValue(Type type, int n)
		{
			if (type == typeof(string)) return "s" + n;
			if (type == typeof(bool)) return true;
			if (type == typeof(DateTime)) return new DateTime(2024, 1, 1, 8, 30, 0).AddDays(n);
			if (type == typeof(Guid)) return new Guid(n, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
			if (type == typeof(byte[])) return new byte[] { 1, 2, (byte)n };
			// An enum with no members gives null here, and its property stays unset.
			if (type.IsEnum) return Enum.GetValues(type).Cast<object>().LastOrDefault();
			// n % 100 + 1 keeps values between 1 and 100, so they fit byte and sbyte and are never
			// 0; for example, n = 150 gives 51.
			if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(n % 100 + 1, type);
			return null;
		}

		[Fact]
		public void CompressTypeToByteArray_RoundTripsAndTreatsAnEmptyBufferAsNull()
		{
			var settings = new Dictionary<string, List<string>> { { "ShowInActiveEmployee", new List<string> { "3", "4" } } };

			byte[] buffer = BinaryConverter.CompressTypeToByteArray(settings);

			Assert.Equal(new[] { "3", "4" }, BinaryConverter.DecompressByteArrayToType<Dictionary<string, List<string>>>(buffer)["ShowInActiveEmployee"]);
			// Compressing null gives a buffer that decompresses back to null.
			Assert.Null(BinaryConverter.DecompressByteArrayToType<Dictionary<string, List<string>>>(BinaryConverter.CompressTypeToByteArray<Dictionary<string, List<string>>>(null)));
		}
	}
}
