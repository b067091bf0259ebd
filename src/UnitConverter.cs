namespace ServersControl
{
    public static class UnitConverter
    {
        static readonly string[] units = { "B", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// Formats a size given in units[unit], stepping up by 1024 while a larger unit exists.
        /// </summary>
        public static string ConvertDBSize(double size, int unit)
        {
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return size.ToString("0.##") + " " + units[unit];
        }
    }
}
