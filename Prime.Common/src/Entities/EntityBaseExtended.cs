// Written from this repository's callers: the first commit defines no EntityBaseExtended.
using System;
using System.Linq.Expressions;

namespace Prime.Entities
{
	/// <summary>
	/// Entity base whose change notices name the property through an expression, so the name
	/// follows a rename: SetPropertyChanged(() => Enabled) raises "Enabled".
	/// </summary>
	[Serializable]
	public abstract class EntityBaseExtended : EntityBase
	{
		/// <summary>
		/// Takes the member name from a property access such as () => Id. Anything else (a method
		/// call, a constant) throws ArgumentException.
		/// </summary>
		protected void SetPropertyChanged<T>(Expression<Func<T>> property)
		{
			var body = property.Body as MemberExpression;
			if (body == null)
			{
				throw new ArgumentException("The expression must access a property, e.g. () => Name.", "property");
			}
			SetPropertyChanged(body.Member.Name);
		}
	}
}
