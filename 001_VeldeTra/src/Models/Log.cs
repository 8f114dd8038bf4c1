using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SQLite;

namespace VeldeTra.Models
{
    /// <summary>
    /// A named recording session; its readings point at it by LogId. IsLogging and IsSelected are
    /// view state only and are not stored.
    /// </summary>
    public class Log : INotifyPropertyChanged
    {
        bool _isLogging;
        bool _isSelected;

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public int RecordCount { get; set; }
        public string Serial { get; set; }
        public string DeviceName { get; set; }

        [Ignore]
        public bool IsLogging
        {
            get => _isLogging;
            set { _isLogging = value; OnPropertyChanged(); }
        }

        [Ignore]
        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName] string propertyName = "") =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
