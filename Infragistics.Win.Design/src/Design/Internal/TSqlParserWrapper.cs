/*
 * Loads a T-SQL parser assembly that is stored as an embedded resource and drives it through
 * reflection, so the designer's SQL editor gets parse results as its own token, script and error
 * types. The Assembly property first copies the resource to a temp file, loads it and caches it;
 * the type properties then look up each parser type in it. The Parser property creates one parser
 * on first use, and every Parse call reuses it. Parse calls the parser's Parse method and then
 * copies each token and each error into the designer's types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Infragistics.Utilities;

namespace Infragistics.Win.Design.Internal
{
	internal class TSqlParserWrapper : Designers.SqlEditor.ITSqlParser
	{
		/// <summary>
		/// Joined with a dot before DLL_RESOURCE_NAME to form the manifest resource name; the DLL
		/// name alone is also the file name inside the temp folder.
		/// </summary>
		private const string RESOURCE_LOCATION = "Infragistics.Win.Design.SQLEditor";
		private const string DLL_RESOURCE_NAME = "Microsoft.SqlServer.TransactSql.ScriptDom.dll";

		private const string TSqlParserTypeName = "Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParser";
		private const string TSql100ParserTypeName = "Microsoft.SqlServer.TransactSql.ScriptDom.TSql100Parser";
		private const string TSqlParserTokenTypeName = "Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken";
		private const string TSqlScriptTypeName = "Microsoft.SqlServer.TransactSql.ScriptDom.TSqlScript";
		private const string ParseErrorTypeName = "Microsoft.SqlServer.TransactSql.ScriptDom.ParseError";

		private Assembly assembly;
		private object parser;

		public Assembly Assembly
		{
			get
			{
				// If CopyFile returns false, the field stays null and the copy is tried again on
				// the next access.
				if (null == this.assembly)
				{
					// For example, a temp folder C:\Tmp yields
					// C:\Tmp\Microsoft.SqlServer.TransactSql.ScriptDom.dll.
					string tempFilePath = string.Format("{0}\\{1}", AssemblyWrapperUtils.TempFilePath, DLL_RESOURCE_NAME);
					string resourceName = string.Format("{0}.{1}", RESOURCE_LOCATION, DLL_RESOURCE_NAME);

					if (AssemblyWrapperUtils.CopyFile(resourceName, tempFilePath))
						this.assembly = Assembly.LoadFrom(tempFilePath);
				}

				return this.assembly;
			}
		}

		public Type TSqlParserType
		{
			get { return this.Assembly.GetType(TSqlParserTypeName); }
		}

		public Type TSql100ParserType
		{
			get { return this.Assembly.GetType(TSql100ParserTypeName); }
		}

		public Type TSqlScriptType
		{
			get { return this.Assembly.GetType(TSqlScriptTypeName); }
		}

		public Type TSqlParserTokenType
		{
			get { return this.Assembly.GetType(TSqlParserTokenTypeName); }
		}

		public Type ParseErrorType
		{
			get { return this.Assembly.GetType(ParseErrorTypeName); }
		}

		private object Parser
		{
			get
			{
				if (null == parser)
					this.parser = this.CreateTSql100Parser(true);

				return parser;
			}
		}

		private object CreateTSql100Parser(bool initialQuotedIdentifiers = true)
		{
			Type type = this.TSql100ParserType;
			// Looks up the constructor that takes one bool, which is passed in as the initial
			// quoted-identifiers setting.
			ConstructorInfo ctor = type.GetConstructor(new Type[] { typeof(bool) });

			object retValue = ctor.Invoke(new object[] { initialQuotedIdentifiers });
			return retValue;
		}

		public Designers.SqlEditor.TSqlScript Parse(TextReader reader, out IList<Designers.SqlEditor.TSqlParseError> errors)
		{
			errors = null;

			object parser = this.Parser;
			Type listOfErrorTypeClosure = typeof(IList<>);
			// The closed IList<ParseError> type is made by-ref so that GetMethod matches the out
			// parameter of Parse.
			listOfErrorTypeClosure = listOfErrorTypeClosure.MakeGenericType(this.ParseErrorType);

			MethodInfo parseMethod = this.TSqlParserType.GetMethod("Parse", new Type[] { typeof(TextReader), listOfErrorTypeClosure.MakeByRefType() });
			// Invoke writes the out value back into args[1], not into errors, so the error list is
			// read from the array afterwards.
			object[] args = new object[] { reader, errors };
			object result = parseMethod.Invoke(parser, args);

			object errorsObj = args[1];

			// readonly property
			PropertyInfo pi = this.TSqlScriptType.GetProperty("ScriptTokenStream", BindingFlags.Public | BindingFlags.Instance);
			object scriptTokenStream = pi.GetValue(result, null);
			
			IList tokenStream = scriptTokenStream as IList;
			Type parserTokenType = this.TSqlParserTokenType;
			List<Designers.SqlEditor.TSqlParserToken> ourTokens = new List<Designers.SqlEditor.TSqlParserToken>();
			
			foreach (object token in tokenStream)
			{
				pi = parserTokenType.GetProperty("TokenType");
				// The cast works by numeric value, so the designer's token enum must number its
				// members the same way as the library's enum.
				Designers.SqlEditor.TSqlTokenType type = (Designers.SqlEditor.TSqlTokenType)pi.GetValue(token, null);

				pi = parserTokenType.GetProperty("Offset");
				int offset = (int)pi.GetValue(token, null);

				pi = parserTokenType.GetProperty("Text");
				string text = pi.GetValue(token, null) as string;

				ourTokens.Add(new Designers.SqlEditor.TSqlParserToken(type, offset, text));
			}

			pi = this.TSqlScriptType.GetProperty("FragmentLength");
			// FragmentLength and LastTokenIndex go into the script unchanged, next to the copied
			// tokens.
			int fragmentLength = (int)pi.GetValue(result, null);

			pi = this.TSqlScriptType.GetProperty("LastTokenIndex");
			int lastTokenIndex = (int)pi.GetValue(result, null);

			Designers.SqlEditor.TSqlScript script = new Designers.SqlEditor.TSqlScript(ourTokens, fragmentLength, lastTokenIndex);

			// The tokenStream variable is reused for the error list; if no list came back, errors
			// stays null.
			tokenStream = errorsObj as IList;
			
			if (null != tokenStream)
			{
				Type errorType = this.ParseErrorType;
				List<Designers.SqlEditor.TSqlParseError> ourErrors = new List<Designers.SqlEditor.TSqlParseError>();

				foreach (object error in tokenStream)
				{
					pi = errorType.GetProperty("Offset");
					int offset = (int)pi.GetValue(error, null);

					pi = errorType.GetProperty("Column");
					int column = (int)pi.GetValue(error, null);

					 pi = errorType.GetProperty("Line");
					 int line = (int)pi.GetValue(error, null);

					 pi = errorType.GetProperty("Message");
					 string text = pi.GetValue(error, null) as string;

					// The constructor takes line before column, while the values are read column
					// first.
					ourErrors.Add(new Designers.SqlEditor.TSqlParseError(offset, line, column, text));
				}

				errors = ourErrors;
			}

			return script;
		}
	}
}
