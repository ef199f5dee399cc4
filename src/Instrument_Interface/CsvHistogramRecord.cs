/*
 * Describes one histogram row of a CSV export and ties it to column headers for CsvHelper.
 * CsvHistogramRecord only holds values, and CsvHistogramRecordMap binds each property to a named
 * header. A CsvHelper reader or writer given this map turns each row into one record and back. The
 * dose columns run in twenty one-decibel steps, DOSE70DB to DOSE89DB, followed by OVER90, with
 * TOTAL and the sample count kept apart from that run. No property has a custom converter, so
 * every field goes through CsvHelper's default conversion for its declared type.
 */
using System;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvHistogramRecord
    public class CsvHistogramRecord
    {

        public String Id{ get; set; }
        public bool Deleted{ get; set; } 
        public String ResultId{ get; set; }
        public String SerialNo{ get; set; }
        /// <summary>
        /// Parsed by CsvHelper's default DateTime conversion under the reader's culture, unlike the
        /// exclusion zone positions, which are read as OLE Automation day numbers.
        /// </summary>
        public DateTime StartDate{ get; set; }
        public int ExchangeRate{ get; set; }
        /// <summary>
        /// Declared unsigned, so a negative or fractional SAMPLECOUNT field fails conversion rather
        /// than being stored.
        /// </summary>
        public UInt32 SampleCount{ get; set; }
        public double Total{ get; set; }  // Saved as S/N notation TOTAL
        public double Dose70Db{ get; set; }
        public double Dose71Db{ get; set; }
        public double Dose72Db{ get; set; }
        public double Dose73Db { get; set; }
        public double Dose74Db{ get; set; }
        public double Dose75Db{ get; set; }
        public double Dose76Db{ get; set; }
        public double Dose77Db{ get; set; }
        public double Dose78Db{ get; set; }
        public double Dose79Db { get; set; }
        public double Dose80Db{ get; set; }
        public double Dose81Db{ get; set; }
        public double Dose82Db{ get; set; }
        public double Dose83Db{ get; set; }
        public double Dose84Db{ get; set; }
        public double Dose85Db { get; set; }
        public double Dose86Db{ get; set; }
        public double Dose87Db{ get; set; }
        public double Dose88Db{ get; set; }
        public double Dose89Db{ get; set; }
        public double Over90{ get; set; }  // Saved as S/N notation OVER90 

    } 
    #endregion


    #region CsvHistogramRecordMap
    public sealed class CsvHistogramRecordMap : ClassMap<CsvHistogramRecord>
    {
        public CsvHistogramRecordMap()
        {
            // Binding by header name rather than by index lets the columns appear in any order in
            // the file; changing a header string here changes which column fills the property.
            Map( m => m.Id ).Name( "ID" );
            Map( m => m.Deleted ).Name( "DELETED" );
            Map( m => m.ResultId ).Name( "RESULTID" );
            Map( m => m.SerialNo ).Name( "SERIALNO" );
            Map( m => m.StartDate ).Name( "STARTDATE" );
            Map( m => m.ExchangeRate ).Name( "EXCHANGERATE" );
            Map( m => m.SampleCount ).Name( "SAMPLECOUNT" );
            Map( m => m.Total ).Name( "TOTAL" );
            Map( m => m.Dose70Db ).Name( "DOSE70DB" );
            Map( m => m.Dose71Db ).Name( "DOSE71DB" );
            Map( m => m.Dose72Db ).Name( "DOSE72DB" );
            Map( m => m.Dose73Db ).Name( "DOSE73DB" );
            Map( m => m.Dose74Db ).Name( "DOSE74DB" );
            Map( m => m.Dose75Db ).Name( "DOSE75DB" );
            Map( m => m.Dose76Db ).Name( "DOSE76DB" );
            Map( m => m.Dose77Db ).Name( "DOSE77DB" );
            Map( m => m.Dose78Db ).Name( "DOSE78DB" );
            Map( m => m.Dose79Db ).Name( "DOSE79DB" );
            Map( m => m.Dose80Db ).Name( "DOSE80DB" );
            Map( m => m.Dose81Db ).Name( "DOSE81DB" );
            Map( m => m.Dose82Db ).Name( "DOSE82DB" );
            Map( m => m.Dose83Db ).Name( "DOSE83DB" );
            Map( m => m.Dose84Db ).Name( "DOSE84DB" );
            Map( m => m.Dose85Db ).Name( "DOSE85DB" );
            Map( m => m.Dose86Db ).Name( "DOSE86DB" );
            Map( m => m.Dose87Db ).Name( "DOSE87DB" );
            Map( m => m.Dose88Db ).Name( "DOSE88DB" );
            Map( m => m.Dose89Db ).Name( "DOSE89DB" );
            Map( m => m.Over90 ).Name( "OVER90" );
        }
    } 
    #endregion
}
