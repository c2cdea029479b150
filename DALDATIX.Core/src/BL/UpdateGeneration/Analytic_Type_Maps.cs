/*
 * Defines CsvHelper class maps that bind CSV columns, by header name and zero-based position, to
 * three entity types: analytic types, analytic codes and revision-to-type links. Members marked
 * Ignore get no column, so only the listed fields are read or written.
 */
using CsvHelper.Configuration;

namespace DALDATIX.Core.BL.UpdateGeneration
{
	internal class ANALYTICTYPESMap : ClassMap<DAL.EF.Directory.ANALYTICTYPES>
	{
		public ANALYTICTYPESMap()
		{
			Map( m => m.DATACODE ).Name( "DATACODE" ).Index( 0 );
			Map( m => m.ANALYTICTYPE ).Name( "ANALYTICTYPE" ).Index( 1 );
			Map( m => m.CHILDTYPE ).Name( "CHILDTYPE" ).Index( 2 );
			Map( m => m.NAME ).Name( "NAME" ).Index( 3 );
			Map( m => m.NAME_KZ ).Name( "NAME_KZ" ).Index( 4 );
			// Dates use the day.month.four-digit-year pattern, so text in any other layout fails
			// to convert.
			Map( m => m.START_DATE ).TypeConverterOption.Format( "dd.MM.yyyy" ).Name( "START_DATE" ).Index( 5 );

			// The ignored members have no column in the file, including related-entity collections
			// and references.
			Map( m => m.SHORTNAME ).Ignore();
			Map( m => m.SHORTNAME_KZ ).Ignore();
			Map( m => m.IS_LOCAL ).Ignore();
			Map( m => m.ANALYTICCODES ).Ignore();
			Map( m => m.ANALYTICTYPES1 ).Ignore();
			Map( m => m.ANALYTICTYPES2 ).Ignore();
			Map( m => m.ANALYTICTYPES2Reference ).Ignore();
			Map( m => m.FM1_REVISION ).Ignore();
		}
	}

	internal class ANALYTICCODESMap : ClassMap<DAL.EF.Directory.ANALYTICCODES>
	{
		public ANALYTICCODESMap()
		{
			Map( m => m.ANALYTICTYPE ).Name( "ANALYTICTYPE" ).Index( 0 );
			Map( m => m.ANALYTICCODE ).Name( "ANALYTICCODE" ).Index( 1 );
			Map( m => m.EXTRACODE ).Name( "EXTRACODE" ).Index( 2 );
			Map( m => m.PARENTCODE ).Name( "PARENTCODE" ).Index( 3 );
			Map( m => m.NAME ).Name( "NAME" ).Index( 4 );
			Map( m => m.NAME_KZ ).Name( "NAME_KZ" ).Index( 5 );

			Map( m => m.SHORTNAME ).Ignore();
			Map( m => m.SHORTNAME_KZ ).Ignore();
			Map( m => m.ANALYTICTYPES ).Ignore();
			Map( m => m.ANALYTICTYPESReference ).Ignore();
		}
	}

	/// <summary>
	/// Only two columns are mapped, so each row links one revision GUID to one analytic type.
	/// </summary>
	internal class FM1_REV_ANALYTICTYPESMap : ClassMap<DAL.DirectoryService.FM1_REV_ANALYTICTYPES>
	{
		public FM1_REV_ANALYTICTYPESMap()
		{
			Map( m => m.FM1_REVISION_GUID ).Name( "FM1_REVISION_GUID" ).Index( 0 );
			Map( m => m.ANALYTICTYPE ).Name( "ANALYTICTYPE" ).Index( 1 );
		}
	}
}
