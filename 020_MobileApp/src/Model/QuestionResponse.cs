/*
 * Describes one question with an id, its text, an active flag and a creation date. Each value sits
 * behind a setter that replaces a missing value with a default.
 */
using System;

namespace MobileApp.Model
{
   public class QuestionResponse
    {
        /// <summary>
        /// Every int, zero included, is stored as given, and zero is also the starting value.
        /// </summary>
        private int _Id = 0;
        public int Id {
            get {
                return _Id;
            }
            set {
                if (value==0)
                {
                    _Id = 0;
                }
                else
                {
                    _Id = value;
                }
            }
        }
        private string _Question = string.Empty;
        public string Question {
            get {
                return _Question;
            }
            set {
                if (value == null)
                {
                    _Question = string.Empty;
                }
                else
                {
                    _Question = value;
                }
            }
        }
        /// <summary>
        /// Although typed bool?, IsActive never reads null: it starts false, and a null assignment
        /// stores false.
        /// </summary>
        private bool? _IsActive = false;
        public bool? IsActive {
            get {
                return _IsActive;
            }
            set {
                if (value==null)
                {
                    _IsActive =false;
                }
                else
                {
                    _IsActive = value;
                }
            }
        }
        /// <summary>
        /// Both the field initializer and a null assignment take DateTime.Now at that moment. An
        /// instance created at 10:00 and given null at 10:05 therefore reports 10:05 rather than no
        /// date.
        /// </summary>
        private DateTime? _CreatedDate = DateTime.Now;
        public DateTime? CreatedDate {
            get {
                return _CreatedDate;
            }
            set {
                if (value == null)
                {
                    _CreatedDate = DateTime.Now;
                }
                else
                {
                    _CreatedDate = value;
                }
            }
        }
    }
}
