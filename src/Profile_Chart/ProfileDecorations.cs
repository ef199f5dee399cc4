namespace Lanrotia.NoiseSafe.Profile_Chart
{
    /// <summary>
    /// Which overlays the profile charts draw over the traces. Everything is drawn until the user
    /// turns it off.
    /// </summary>
    public class ProfileDecorations
    {
        public bool IncludePauses { get; set; } = true;
        public bool IncludeAudioEvents { get; set; } = true;
        public bool IncludeExclusionZones { get; set; } = true;
        public bool IncludeNotes { get; set; } = true;

        public ProfileDecorations()
        {
        }
    }
}
