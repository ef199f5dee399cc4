/*
 * Keeps which parameters each of four tables shows, with their Width values, plus two trace colour
 * lists, a motion colour and three dosimeter records, and stores them as JSON through Json.NET. A
 * constructor chooses one group of static preset lists by CumulativeRecord.ESetup, then copies
 * every view and colour list, so later changes on an instance stay out of the presets. Read builds
 * an object through the parameterless CUSTOM constructor and lets the file overwrite whichever
 * members it contains. Read returns null for a null path, a missing file or any failure. Write
 * saves the public fields to the given path, or to a default file, and only on success records
 * that path and clears the flag that SetIsModified raises.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.String_Resources;
using Newtonsoft.Json;
using System.Drawing;

namespace Lanrotia.NoiseSafe.View_Configuration;

/// <summary>
/// Holds the column and trace choices for the archive, summary, profile and octave views, plus the
/// trace colours and the dosimeter records, and reads and writes them as JSON. Only public instance
/// fields go into the file. The static default lists, the constant and the private _path and
/// _isModified are never written, so a file does not record where it was saved or whether it was
/// edited. Each field's JSON key is its name. Json.NET skips unknown members by default, so
/// renaming a field makes existing files' values for the old name disappear silently, and the field
/// keeps its constructor value. Each constructor gives the view list and colour fields copies of the
/// static lists below, so changing items through one ViewConfig changes no other instance and no
/// later constructor call.
/// </summary>
public class ViewConfig
   {
   #region Class Data Members

   /// <summary>
   ///    This is the file extension for the type of file that this class reads and writes.
   /// </summary>
   public const string DEFAULT_CONFIG_EXT = ".vcf";

   /// <summary>
   ///    A private field that tells if the object has been modified after it has been initialized.
   /// </summary>
   private bool _isModified;

   /// <summary>
   ///    A private path to the location and file name.
   /// </summary>
   private string _path;

   /// <summary>
   ///    A public method to get the <c>Path</c>.
   /// </summary>
   public string GetPath() => _path;

   /// <summary>
   ///    A public method to set the <c>Path</c>.
   /// </summary>
   /// <param name="path">The new path to be assigned.</param>
   public void SetPath(string path) => _path = path;

   /// <summary>
   ///    A public list containing all of the columns and the properties used to create the Archive Table.
   /// </summary>
   public List<GenericViewListItem> ArchiveViewList = ArchiveListCustom;

   /// <summary>
   ///    A public list containing all of the columns and the properties used to create the Summary Table.
   /// </summary>
   public List<GenericViewListItem> SummaryViewList = SummaryListCustom;

   /// <summary>
   ///    A public list containing all of the columns and the properties used to create the Profile Table.
   /// </summary>
   public List<GenericViewListItem> ProfileViewList = ProfileListCustom;

   /// <summary>
   ///    A public list containing all of the colours used by the Profile Table.  This is not customizable.
   /// </summary>
   public List<Color> ProfileColourList = ProfileColourListDefault;

   /// <summary>
   ///    A public colour the represents the Motion Profile line.
   /// </summary>
   public Color ProfileColor2MotionIndex = ProfileColor2MotionIndexDefault;

   /// <summary>
   ///    A public list containing all of the columns and the properties used to create the Octave Table.
   /// </summary>
   public List<GenericViewListItem> OctaveViewList = OctaveListCustom;

   /// <summary>
   ///    A public list containing all of the colours used by the Octave Table.  This is not customizable.
   /// </summary>
   public List<Color> OctaveColourList = OctaveColourListDefault;

   /// <summary>
   ///    A public list containing all of the dosimeter configurations.
   /// </summary>
   public List<DosimeterConfigRecord> DosimeterRecords = new()
      {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
   #endregion

   #region Constructors

   /// <summary>
   ///    Default Constructor
   /// </summary>
   public ViewConfig() : this(CumulativeRecord.ESetup.CUSTOM)
      {
      }

   /// <summary>
   ///    Custom Constructor that sets up the new object with the standard lists that correspond to the SETUP type.  There is
   ///    also a CUSTOM setting, but this should never be passed in as it would yield the default setting on the method.
   /// </summary>
   public ViewConfig(CumulativeRecord.ESetup setup)
      {
      // Every branch must assign all seven members it sets here. A member left out keeps the value
      // from its field initializer, which is the CUSTOM choice, so a missed assignment fails
      // silently. Field initializers run before this body: the CUSTOM lists are referenced and a
      // first DosimeterRecords list is built, then all of it is replaced here. The branches differ
      // only in the four view lists. Both colour lists and the three dosimeter records are the
      // same in every branch. The lists picked here are copied after the switch, so two objects
      // built with the same setup share no list.
      switch (setup)
         {
         // OSHA_HC picks the four OshaHc view lists. ProfileListOshaHc holds LasMax, LavgQ5,
         // LzPeak and Motion, all created with true and 150. OctaveListOshaHc selects only LasMax
         // of its nine entries. The OSHA_PEL and MSHA branches give a new object this same Profile
         // and Octave content, so for those two views the three setups start out alike.
         case CumulativeRecord.ESetup.OSHA_HC:
            // ArchiveListOshaHc is assigned by reference at this point. The Copy call after the
            // switch replaces it with a private list of new items, so nothing done through
            // ArchiveViewList can reach the static list. If that copy were skipped, one object's
            // ticked columns would show up in every later object built with OSHA_HC.
            ArchiveViewList = ArchiveListOshaHc;
            // SummaryListOshaHc holds the same 87 entries as ArchiveListOshaHc, in the same order
            // and with the same flags and third arguments. A new OSHA_HC object therefore starts
            // its summary and archive lists with the same 30 entries selected. After the Copy
            // below, the object's two lists share no items, so ticking one entry in the summary
            // list leaves the archive list unchanged.
            SummaryViewList = SummaryListOshaHc;
            // ProfileListOshaHc has four entries while ProfileColourListDefault has nine colours.
            // Nothing in this class ties the number of colours to the length of a view list, so a
            // profile list can hold fewer entries than there are colours.
            ProfileViewList = ProfileListOshaHc;
            // The colour lists are identical in every branch. Both hold nine colours and share
            // their first eight. The ninth is Green in ProfileColourListDefault and Orange in
            // OctaveColourListDefault.
            ProfileColourList = ProfileColourListDefault;
            // OctaveListOshaHc has nine entries, the same count as the colours in
            // OctaveColourListDefault. Only LasMax is created with true. The ISO_9612_LEQ,
            // ISO_AUS_NZ_LEQ and CUSTOM octave lists select Laeq and LafMax instead.
            OctaveViewList = OctaveListOshaHc;
            // The copy at the end of the constructor replaces this reference, so the object never
            // keeps OctaveColourListDefault itself. Setting a colour through OctaveColourList
            // cannot change the default that later objects receive.
            OctaveColourList = OctaveColourListDefault;
            // Each branch builds a new list of new records, so dosimeter edits on one object never
            // reach another. The first record is created with true and the second and third with
            // false. This is the same pattern the field initializer uses.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Leaves the switch with all seven members set. Control then falls to the copy steps
            // below, and every branch relies on them to get lists of its own.
            break;
         // OSHA_PEL repeats the OSHA_HC steps with the OshaPel lists. Its profile and octave
         // content equals that of OSHA_HC, but each preset is a separate static list. A run-time
         // change to one preset would therefore make the two setups differ from then on.
         case CumulativeRecord.ESetup.OSHA_PEL:
            // The archive lists of all the setups hold the same entries. A new object looks the
            // same whichever archive list a branch names here, so a branch naming the wrong
            // setup's list would only show once one preset is changed.
            ArchiveViewList = ArchiveListOshaPel;
            // SummaryListOshaPel, like SummaryListOshaHc, ends its initializer with a comma after
            // the last item. C# accepts this and it adds no entry, so the list still holds 87
            // items.
            SummaryViewList = SummaryListOshaPel;
            // Four entries, each created with true and 150: LasMax, LavgQ5, LzPeak and Motion.
            // Motion is the last entry here and in every other profile list, including the
            // nine-entry CUSTOM list.
            ProfileViewList = ProfileListOshaPel;
            // The shared default is held only until the new List built after the switch gives this
            // object its own nine colours. Until that step runs, the field and the static list are
            // the same object.
            ProfileColourList = ProfileColourListDefault;
            // The nine entries come in the order Laeq, LafMax, LasMax, Lceq, LcfMax, LcsMax, Lzeq,
            // LzfMax, LzsMax, which every octave list uses. Only the Selected flags differ between
            // setups, and here LasMax alone is true.
            OctaveViewList = OctaveListOshaPel;
            // The setup value plays no part in choosing colours. A palette for one setup would
            // need its own static list and an assignment in that branch in place of this line.
            OctaveColourList = OctaveColourListDefault;
            // The three-record list that the field initializer built becomes unreachable here.
            // Code that indexes DosimeterRecords can count on three entries only until Read brings
            // in a DosimeterRecords array from a file. With ObjectCreationHandling.Replace that
            // array replaces the list, whatever its length.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the OSHA_PEL branch. All seven members are now set to presets and still await
            // the copy step.
            break;
         // ACGIH differs from the OSHA setups in its profile list, which has LavgQ3 where they
         // have LavgQ5. Its octave list, like theirs, selects only LasMax.
         case CumulativeRecord.ESetup.ACGIH:
            // ArchiveListAcgih gives the same 30 selected archive entries as the OSHA setups,
            // though this setup's profile differs from theirs.
            ArchiveViewList = ArchiveListAcgih;
            // Unlike the two OSHA summary lists, SummaryListAcgih has no comma after its last
            // item. The count is the same 87 either way.
            SummaryViewList = SummaryListAcgih;
            // LasMax, LavgQ3, LzPeak and Motion, all true at 150. Elsewhere LavgQ3 appears only in
            // ProfileListCustom, where it is created with false. ACGIH is therefore the only setup
            // whose new objects start with LavgQ3 selected.
            ProfileViewList = ProfileListAcgih;
            // The same nine profile colours as in every other branch. The ACGIH profile list has
            // four entries, so five of the colours go unmatched by a list entry.
            ProfileColourList = ProfileColourListDefault;
            // OctaveListAcgih has the same flags as the three OSHA and MSHA octave lists, with
            // only LasMax selected.
            OctaveViewList = OctaveListAcgih;
            // The same octave colours as every branch. They are copied after the switch together
            // with the other colour list.
            OctaveColourList = OctaveColourListDefault;
            // New records for this object. The three constructor arguments are true, false, false,
            // as in every other branch.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the ACGIH branch.
            break;
         // MSHA gives a new object the same profile and octave entries as OSHA_HC and OSHA_PEL.
         // Only the static lists that get copied are different objects.
         case CumulativeRecord.ESetup.MSHA:
            // ArchiveListMsha is read only here. Its 22 D2 and D3 entries are all created with
            // false, like those of every other archive list.
            ArchiveViewList = ArchiveListMsha;
            // SummaryListMsha is copied like the others. A later change to this static list
            // affects only MSHA objects built after that change.
            SummaryViewList = SummaryListMsha;
            // LasMax, LavgQ5, LzPeak and Motion, all selected. This is the same content as
            // ProfileListOshaHc and ProfileListOshaPel.
            ProfileViewList = ProfileListMsha;
            // The nine-colour profile default. It is copied after the switch, so MSHA objects do
            // not share colours with each other.
            ProfileColourList = ProfileColourListDefault;
            // Only LasMax is selected, as in the OSHA and ACGIH octave lists.
            OctaveViewList = OctaveListMsha;
            // The nine-colour octave default. As in every branch, it is copied after the switch.
            OctaveColourList = OctaveColourListDefault;
            // New records for this object, so its dosimeter settings are kept apart from every
            // other instance.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the MSHA branch.
            break;
         // ISO_9612_LEQ moves both tables to Laeq and LafMax. Its profile list is Laeq, LafMax,
         // LcPeak and Motion. Its octave list selects Laeq and LafMax and leaves LasMax cleared.
         case CumulativeRecord.ESetup.ISO_9612_LEQ:
            // ArchiveListIso9612Leq keeps the selection of the other archive lists, even though
            // this setup's profile and octave lists change.
            ArchiveViewList = ArchiveListIso9612Leq;
            // SummaryListIso9612Leq is likewise unchanged in content from the other summary lists,
            // with 30 of 87 entries selected.
            SummaryViewList = SummaryListIso9612Leq;
            // Among the four-entry preset profile lists, only this one uses LcPeak. ISO_AUS_NZ_LEQ
            // has LzPeak in the same position. ProfileListCustom also selects LcPeak, but it has
            // nine entries.
            ProfileViewList = ProfileListIso9612Leq;
            // The nine-colour profile default, as in every branch.
            ProfileColourList = ProfileColourListDefault;
            // Laeq and LafMax are true and the other seven entries false. These are the same flags
            // as in OctaveListIsoAusNzLeq and OctaveListCustom.
            OctaveViewList = OctaveListIso9612Leq;
            // The nine-colour octave default, as in every branch.
            OctaveColourList = OctaveColourListDefault;
            // New records for this object.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the ISO_9612_LEQ branch.
            break;
         // ISO_AUS_NZ_LEQ matches ISO_9612_LEQ except in the third profile entry, which is LzPeak
         // here and LcPeak there. Its octave flags are the same as those of ISO_9612_LEQ.
         case CumulativeRecord.ESetup.ISO_AUS_NZ_LEQ:
            // ArchiveListIsoAusNzLeq has the same 87 entries as the other archive lists. It is
            // read only by this branch.
            ArchiveViewList = ArchiveListIsoAusNzLeq;
            // SummaryListIsoAusNzLeq is read only by this branch and is copied below like the
            // others.
            SummaryViewList = SummaryListIsoAusNzLeq;
            // Laeq, LafMax, LzPeak and Motion, each true at 150.
            ProfileViewList = ProfileListIsoAusNzLeq;
            ProfileColourList = ProfileColourListDefault;
            // Laeq and LafMax are selected and LasMax is cleared, as for ISO_9612_LEQ.
            OctaveViewList = OctaveListIsoAusNzLeq;
            OctaveColourList = OctaveColourListDefault;
            // New records for this object.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the ISO_AUS_NZ_LEQ branch.
            break;
         // CUSTOM is what the parameterless constructor passes, so both new ViewConfig() and Read
         // arrive here. ProfileListCustom is the only profile list with nine entries. Laeq,
         // LafMax, LcPeak and Motion start selected, and the other five are present but unticked.
         case CumulativeRecord.ESetup.CUSTOM:
            // These are the same lists the field initializers named. Assigning them again keeps
            // this branch complete, so it does not depend on the initializers staying in step.
            ArchiveViewList = ArchiveListCustom;
            SummaryViewList = SummaryListCustom;
            // The nine-entry ProfileListCustom, whose length equals the nine profile colours.
            ProfileViewList = ProfileListCustom;
            ProfileColourList = ProfileColourListDefault;
            // OctaveListCustom has the same flags as the two ISO octave lists.
            OctaveViewList = OctaveListCustom;
            OctaveColourList = OctaveColourListDefault;
            // New records for this object.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the CUSTOM branch.
            break;
         // Reached by any ESetup value that has no case here, for example an integer cast to the
         // enum outside its named values. It repeats the CUSTOM assignments, so such a value gives
         // a CUSTOM object and raises no exception.
         default:
            // The CUSTOM archive list, the same list the field initializer named.
            ArchiveViewList = ArchiveListCustom;
            SummaryViewList = SummaryListCustom;
            ProfileViewList = ProfileListCustom;
            ProfileColourList = ProfileColourListDefault;
            OctaveViewList = OctaveListCustom;
            OctaveColourList = OctaveColourListDefault;
            // New records for this object, as in CUSTOM.
            DosimeterRecords = new List<DosimeterConfigRecord>
               {new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false)};
            // Ends the default branch. From here on every path is the same for all setups.
            break;
         }
      // The legends tick and recolour items in place, so this object gets its own lists and items.
      ArchiveViewList = Copy(ArchiveViewList);
      // A new summary list of new items. Only ParameterName, Selected and Width are carried over
      // from each preset item.
      SummaryViewList = Copy(SummaryViewList);
      // Copies the profile list the same way. Four entries for the OSHA, ACGIH, MSHA and ISO
      // setups, nine for CUSTOM and default.
      ProfileViewList = Copy(ProfileViewList);
      // Copies the nine-entry octave list, so Selected flags changed on this object stay out of
      // the preset.
      OctaveViewList = Copy(OctaveViewList);
      // The List copy constructor copies each element. Color is a struct, so this object's colours
      // are separate values, and replacing one leaves ProfileColourListDefault unchanged.
      ProfileColourList = new(ProfileColourList);
      // Gives the octave colours the same treatment. ProfileColor2MotionIndex needs no copy: it is
      // a Color value, and the constructor never changes it from the field initializer's
      // ProfileColor2MotionIndexDefault.
      OctaveColourList = new(OctaveColourList);
      }

   /// <summary>
   ///    A new list of new items with the same values.
   /// </summary>
   private static List<GenericViewListItem> Copy(List<GenericViewListItem> list) =>
      list.ConvertAll(item => new GenericViewListItem(item.ParameterName, item.Selected, item.Width));
   #endregion

   #region Static Utility Methods

   /// <summary>
   ///    This method will return an object if the file exists, otherwise it will return null.
   /// </summary>
   public static ViewConfig Read(string path = null)
      {
      // No default path is used here. Read() with no argument therefore always returns null and
      // does not fall back to the default file that Write(null) uses.
      if (path == null)
         return null;

      // Attempt to read the view configuration file
      if (!File.Exists(path)) return null;
      // Everything from here, whether an I/O error, a JSON error or a null result, collapses to a
      // null return. A caller cannot tell a corrupt file from one that vanished after the
      // File.Exists check.
      try
         {
         // Json.NET builds the object through the public parameterless constructor. Before any
         // JSON is read, every list field already holds a copy of ArchiveListCustom,
         // SummaryListCustom, ProfileListCustom, OctaveListCustom, ProfileColourListDefault or
         // OctaveColourListDefault. ObjectCreationHandling.Replace makes the serializer create a
         // new list for each array in the file and assign it to the field. Without it, the file's
         // items would be added onto the list already in the field.
         // NullValueHandling.Ignore skips members written as null, so such a member keeps its
         // constructor value instead of becoming null.
         var serializer = new JsonSerializer
            {NullValueHandling = NullValueHandling.Ignore, ObjectCreationHandling = ObjectCreationHandling.Replace};
         // The reader is disposed when the try block is left, whether by return or by exception,
         // before the catch block runs. The file is therefore not held open after a failed read.
         using var reader = new StreamReader(path);
         // Converters are consulted while deserializing, so this one must be in the collection
         // before the Deserialize call below.
         serializer.Converters.Add(new OneDayTimeSpanConverter());
         // For an empty file or one holding the JSON literal null, Deserialize returns null. The
         // next line then throws, and the catch turns that into a null return. A file containing
         // only an empty object gives a plain CUSTOM object.
         var viewConfig = serializer.Deserialize(reader, typeof(ViewConfig)) as ViewConfig;
         // Recording the source path lets a later parameterless Write save back to the same file.
         viewConfig.SetPath(path);
         // The object comes straight from the constructor and the file, so GetIsModified reports
         // false until SetIsModified is called.
         return viewConfig;
         }
      catch
         {
         // The exception is discarded. Callers learn only that no object was produced.
         return null;
         }
      }

   /// <summary>
   ///    This method will write settings to the file at the current path.
   /// </summary>
   public bool Write() => Write(_path);

   /// <summary>
   ///    This method will write settings to the file.  This method will assume if path is null that the Default folder will be used and the
   ///    default name. If the path is supplied it will be used to write to that file.
   /// </summary>
   public bool Write(string path = null)
      {
      // Set a default path if needed
      if (path == null)
         {
         // Used both for Write(null) and for a parameterless Write on an object whose path was
         // never set. The name is SRGeneral.View plus the .vcf extension, inside
         // ApplicationHelper.DefaultViewConfigFolder.
         path = Path.Combine(ApplicationHelper.DefaultViewConfigFolder, SRGeneral.View + DEFAULT_CONFIG_EXT);
         }

      // Open the file for writing
      try
         {
         // A new serializer is built on each call, so its Converters collection holds only the one
         // converter added below and never gathers copies from earlier writes.
         var serializer = new JsonSerializer
            {NullValueHandling = NullValueHandling.Ignore, ObjectCreationHandling = ObjectCreationHandling.Replace};
         // StreamWriter creates the file or overwrites an existing one. A missing folder or a
         // locked file throws here, and the method returns false.
         using (var sw = new StreamWriter(path))
         using (var writer = new JsonTextWriter(sw))
            {
            // Added before Serialize so that the converter takes part in writing, as it does in
            // Read.
            serializer.Converters.Add(new OneDayTimeSpanConverter());
            // Writes the eight public instance fields of this object: the four view lists, the two
            // colour lists, ProfileColor2MotionIndex and DosimeterRecords. Fields that are null
            // are left out because of NullValueHandling.Ignore. On the next Read they come back as
            // the constructor values, not as null.
            serializer.Serialize(writer, this);
            }

         // The path is stored only once the file is written, so a failed write keeps the current
         // path. When the argument was null, the default file becomes the current path.
         SetPath(path);
         // Cleared only after the file is written and both writers are disposed. A failed write
         // leaves the flag as it was, so the object still reports unsaved changes.
         _isModified = false;
         // True means the file now holds this object's current values and GetPath returns where
         // they went.
         return true;
         }
      catch (Exception)
         {
         // Any failure returns false and drops the exception. By this point the StreamWriter may
         // already have truncated the file. The stored path is unchanged.
         return false;
         }
      }
   #endregion

   #region Public Methods

   /// <summary>
   ///    Sets the modified flag for this object to true.  This is a convenience method for the programmer as the
   ///    stanard set is no longer supported.
   /// </summary>
   public void SetIsModified() => _isModified = true;

   /// <summary>
   ///    Gets whether this object has been modified after it has been instantiated.
   /// </summary>
   public bool GetIsModified() => _isModified;

   #endregion

   #region Base Configuration Lists

   /// <summary>
   /// The OSHA_HC archive defaults hold 87 entries: 26 run-level entries, then 39 for D1, 11 for D2
   /// and 11 for D3. Thirty are created with true, 15 run-level and 15 for D1. Every D2 and D3
   /// entry is created with false. The third argument is 200 for SerialNumber, StartTime and
   /// RunDuration and 150 for all others. Static readonly fixes only the reference: the list and
   /// its items stay mutable, so each ViewConfig takes a copy of it.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListOshaHc = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the OSHA_PEL branch, and holding the same 87 entries, flags and third arguments
   /// as ArchiveListOshaHc. Each OSHA_PEL object copies it at construction, so a run-time change to
   /// it reaches only objects built after the change, never ones that already exist.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListOshaPel = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the ACGIH branch. Thirty entries are created with true. Their third arguments
   /// add up to 4600: SerialNumber and StartTime give 200 each, and the other twenty-eight give 150
   /// each.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListAcgih = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the MSHA branch. All 22 D2 and D3 entries are created with false, so a new MSHA
   /// object shows none of them until Selected is changed on its copy or a file supplies other
   /// values.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListMsha = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the ISO_9612_LEQ branch. Although this setup's profile and octave lists move to
   /// Laeq entries, this list keeps the selection of the others. D1Lavg, D1Twa8Hrs and D1Dose are
   /// created with true, while D1Lex8Hrs, D1Lepd and the D1Iso entries are created with false.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListIso9612Leq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the ISO_AUS_NZ_LEQ branch. As in every archive list, the third argument is 200
   /// for SerialNumber, StartTime and RunDuration, and RunDuration is created with false, so one of
   /// the three 200 entries starts unselected.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListIsoAusNzLeq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// The parameterless constructor, the CUSTOM and default branches, and Read for any file without
   /// an ArchiveViewList all copy this list, so it is the one most objects start from. It holds the
   /// same 87 entries, flags and numbers as ArchiveListOshaHc.
   /// </summary>
   public static readonly List<GenericViewListItem> ArchiveListCustom = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Copied by the OSHA_HC branch into SummaryViewList. It is a separate list with separate items
   /// from ArchiveListOshaHc, even though the entries match, so neither static list changes when
   /// the other does.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListOshaHc = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150),
      };

   /// <summary>
   /// Read only by the OSHA_PEL branch. It also ends with a comma after its last item, which adds
   /// no entry, and it holds 87 items like every summary list.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListOshaPel = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150),
      };

   /// <summary>
   /// Read only by the ACGIH branch. It has the same entries as the archive lists, with 15
   /// run-level and 15 D1 entries created with true.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListAcgih = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the MSHA branch. It is copied into each new MSHA object, so a change to this
   /// list shows only in objects built afterwards.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListMsha = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the ISO_9612_LEQ branch. Its D1 selection, like that of the archive lists, does
   /// not follow this setup's Laeq-based profile and octave choices.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListIso9612Leq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Read only by the ISO_AUS_NZ_LEQ branch, with the same 87 entries, in the same order, as the
   /// other summary lists.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListIsoAusNzLeq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };

   /// <summary>
   /// Copied by the parameterless constructor and by the CUSTOM and default branches. Read
   /// therefore falls back to it when a file has no SummaryViewList member, or when
   /// NullValueHandling.Ignore skips one written as null.
   /// </summary>
   public static readonly List<GenericViewListItem> SummaryListCustom = new()
      {
      new GenericViewListItem(SRDoNotTranslate.SerialNumber, true, 200),
      new GenericViewListItem(SRDoNotTranslate.RunNumber, true, 150),
      new GenericViewListItem(SRDoNotTranslate.StartTime, true, 200),
      new GenericViewListItem(SRDoNotTranslate.EndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.RunDuration, false, 200),
      new GenericViewListItem(SRDoNotTranslate.MeasurementDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Note, true, 150),
      new GenericViewListItem(SRDoNotTranslate.PauseEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioEventCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioWavCount, false, 150),
      new GenericViewListItem(SRDoNotTranslate.AudioNoteRecorded, false, 150),
      new GenericViewListItem(SRDoNotTranslate.BatteryLow, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Overload, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine1, false, 150),
      new GenericViewListItem(SRDoNotTranslate.UserTextLine2, false, 150),
      new GenericViewListItem(SRDoNotTranslate.OverloadDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.UnderRangeDuration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Over140Duration, true, 150),
      new GenericViewListItem(SRDoNotTranslate.ProjectedWorkDuration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150),
      new GenericViewListItem(SRDoNotTranslate.OctavesEnabled, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalBeforeSpl, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalAfterTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.CalDrift, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Conditions, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lavg, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8Hrs, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Twa8HrsProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Dose, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1DoseProjected, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lex8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lepd, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LepdProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Pa2Sec, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoDoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePoints, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoExposurePointsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1IsoCriterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lae, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1Laieq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LceqSubLaeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LzPeakAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaPeakAndTime, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMaxAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LasMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LafMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LaiMinAndTime, true, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver135Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver137Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D1LcPeakOver140Duration, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D2ExceedanceLevel, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Conditions, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Lavg, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8Hrs, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Twa8HrsProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Dose, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3DoseProjected, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3LasExceedance, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExchangeRate, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Threshold, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3Criterion, false, 150),
      new GenericViewListItem(SRDoNotTranslate.D3ExceedanceLevel, false, 150)
      };
   #endregion

   #region Profile Colour List

   /// <summary>
   ///    This is a constant list shared among all of the SETUP types.  This list supports the trace colour in the Profile View.
   /// </summary>
   public static readonly List<Color> ProfileColourListDefault = new()
      {
      Color.Aquamarine, Color.Blue, Color.Crimson, Color.DarkOliveGreen, Color.Firebrick, Color.Gainsboro, Color.Green, Color.Maroon, Color.Green
      };

   /// <summary>
   /// The default colour for the Motion Index line on the Profile View.
   /// </summary>
   public static readonly Color ProfileColor2MotionIndexDefault = Color.Red;
   #endregion

   #region Profile View Configuration Lists

   /// <summary>
   ///    A list for the OSHA HC NOTE defulat setting.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListOshaHc = new()
      {
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LavgQ5, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LzPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };

   /// <summary>
   ///    A list for the OSHA PEL default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListOshaPel = new()
      {
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LavgQ5, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LzPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };

   /// <summary>
   ///    A list of the ACGIH default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListAcgih = new()
      {
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LavgQ3, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LzPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };

   /// <summary>
   ///    A list of the MSHA default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListMsha = new()
      {
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LavgQ5, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LzPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };

   /// <summary>
   ///    A list of the ISO_9612 default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListIso9612Leq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LcPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };

   /// <summary>
   ///    A list of the AUS/NZ default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListIsoAusNzLeq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LzPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };

   /// <summary>
   ///    A list of the CUSTOM default setting.  This is the default setting should an invalid state be passed in.
   /// </summary>
   public static readonly List<GenericViewListItem> ProfileListCustom = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LavgQ3, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LavgQ5, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcPeak, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LzPeak, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Motion, true, 150)
      };
   #endregion

   #region Octave Colours List

   /// <summary>
   ///    This is a constant list shared among all of the SETUP types.  This list supports the trace colour in the Octave View.
   /// </summary>
   public static readonly List<Color> OctaveColourListDefault = new()
      {
      Color.Aquamarine, Color.Blue, Color.Crimson, Color.DarkOliveGreen, Color.Firebrick, Color.Gainsboro, Color.Green, Color.Maroon, Color.Orange
      };
   #endregion

   #region Octave View Configuration Lists

   /// <summary>
   ///    A list for the OSHA HC default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListOshaHc = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   /// <summary>
   ///    A list of the OSHA PEL default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListOshaPel = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   /// <summary>
   ///    A list of the ACGIH default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListAcgih = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   /// <summary>
   ///    A list of the MSHA default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListMsha = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   /// <summary>
   ///    A list of the ISO_9612 default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListIso9612Leq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   /// <summary>
   ///    A list of the AUS/NZ default setting.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListIsoAusNzLeq = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   /// <summary>
   ///    A list of the CUSTOM default setting.  This is the default setting should an invalid state be passed in.
   /// </summary>
   public static readonly List<GenericViewListItem> OctaveListCustom = new()
      {
      new GenericViewListItem(SRDoNotTranslate.Laeq, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LafMax, true, 150),
      new GenericViewListItem(SRDoNotTranslate.LasMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lceq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LcsMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.Lzeq, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzfMax, false, 150),
      new GenericViewListItem(SRDoNotTranslate.LzsMax, false, 150)
      };

   #endregion
   }
