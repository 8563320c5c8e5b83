/*
 * Holds one CNC command's code, position, length and tolerance as a mutable record that raises
 * PropertyChanged after each property assignment, so anything bound to it sees edits.
 */
using System.ComponentModel;

namespace ValdaTo.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        #region Private Fields

        private CncCommand command; 
        /// <summary>
        /// Starts as an empty string rather than null, so a default-constructed instance returns a
        /// non-null CommandCode until it is set.
        /// </summary>
        private string commandCode = ""; 
        private double commandLength;
        private double dimensionFromStartEnd;
        private double commandTolerance;

        #endregion

        #region Constructors
        public CncCommandInfo()
        {
        }


        /// <summary>
        /// Parameter order puts dimensionFromStartEnd before commandLength, so positional callers
        /// must follow it; the fields are assigned directly, so no PropertyChanged events fire
        /// here.
        /// </summary>
        public CncCommandInfo(
            CncCommand command,
            string commandCode,
            double dimensionFromStartEnd,
            double commandLength,
            double commandTolerance)
        {
            this.command = command;
            this.commandCode = commandCode;
            this.dimensionFromStartEnd = dimensionFromStartEnd;
            this.commandLength = commandLength;
            this.commandTolerance = commandTolerance;
        }
        #endregion

        #region Public Properties

        public CncCommand Command
        {
            get => command;
            // Each setter stores the value and then notifies even when it equals the old one; the
            // event is raised only if a handler is attached.
            set { command = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Command))); }
        }

        public string CommandCode
        {
            get => commandCode;
            set { commandCode = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandCode))); }
        }

        public double DimensionFromStartEnd
        {
            get => dimensionFromStartEnd;
            set { dimensionFromStartEnd = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DimensionFromStartEnd))); }
        }

        public double CommandTolerance
        {
            get => commandTolerance;
            set { commandTolerance = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandTolerance))); }
        }

        public double CommandLength
        {
            get => commandLength;
            set { commandLength = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandLength))); }
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Each notification names its property through nameof, so renaming a property keeps the
        /// reported name in step.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
