/*
 * Holds one employee record together with the data of the department it belongs to, flattened into
 * a single object so both can be passed around as one value. Every member is a private field
 * paired with a public property. Each getter returns its field, and each setter stores the value
 * unchanged, with no checks, conversion or change notification. Callers fill an instance by
 * setting properties after the empty constructor runs, and can read them back in any order.
 */
using System;

namespace SMSSend.DataModel
{
	public class EmployeeModel
	{
        #region 成员变量
        /// <summary>
        /// Stays 0 until a caller sets UserId, so a record whose key was never assigned looks the
        /// same as one with key 0.
        /// </summary>
        private int m_UserId;
        private string m_LoginName;
        private string m_ChineseName;
        private string m_WorkNo;
        /// <summary>
        /// Stored as an int, so a card number above 2147483647 cannot be held here.
        /// </summary>
        private int m_ICCardNo;
        /// <summary>
        /// A byte, so only values 0 to 255 fit; what each value means is decided by the code that
        /// reads Operation.
        /// </summary>
        private byte m_Operation; 
        private string m_Sex;
        /// <summary>
        /// Also a byte, limiting Age to the range 0 to 255.
        /// </summary>
        private byte m_Age;
        private string m_Job;
        /// <summary>
        /// A DateTime is a value type, so a record whose JobTime was never set reads back
        /// DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime m_JobTime; 
        private string m_Address;
        private string m_TelOffice;
        private string m_TelHome;
        private string m_Mobile; 
        private string m_Email;
        private string m_Remark;
        /// <summary>
        /// Kept exactly as the setter receives it; this class neither transforms nor checks it.
        /// </summary>
        private string m_Password;
        //部门信息
        private int m_DepartmentId;
        /// <summary>
        /// The department fields sit on the employee object itself, and nothing here keeps
        /// DepartmentId, DepartmentName, Location and DeptRemark consistent with one another.
        /// </summary>
        private string m_DepartmentName;
        private string m_Location;
        private string m_DeptRemark;
		#endregion

        #region 构造函数
        /// <summary>
        /// Leaves every field at its default: strings are null, the numbers are 0 and JobTime is
        /// DateTime.MinValue.
        /// </summary>
        public EmployeeModel()
        {
        
        }
		#endregion

        #region 属性
        public int UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                m_UserId = value;
            }
        }

        public string LoginName
        {
            get
            {
                return m_LoginName;
            }
            set
            {
                m_LoginName = value;
            }
        }

        public string ChineseName
        {
            get
            {
                return m_ChineseName;
            }
            set
            {
                m_ChineseName = value;
            }
        }

        public string WorkNo
        {
            get
            {
                return m_WorkNo;
            }
            set
            {
                m_WorkNo = value;
            }
        }

        public int ICCardNo
        {
            get
            {
                return m_ICCardNo;
            }
            set
            {
                m_ICCardNo = value;
            }
        }

        public byte Operation
        {
            get
            {
                return m_Operation;
            }
            set
            {
                m_Operation = value;
            }
        }

        public string Sex
        {
            get
            {
                return m_Sex;
            }
            set
            {
                m_Sex = value;
            }
        }

        public byte Age
        {
            get
            {
                return m_Age;
            }
            set
            {
                m_Age = value;
            }
        }

        public string Job
        {
            get
            {
                return m_Job;
            }
            set
            {
                m_Job = value;
            }
        }

        public DateTime JobTime
        {
            get
            {
                return m_JobTime;
            }
            set
            {
                m_JobTime = value;
            }
        }

        public string Address
        {
            get
            {
                return m_Address;
            }
            set
            {
                m_Address = value;
            }
        }

        public string TelOffice
        {
            get
            {
                return m_TelOffice;
            }
            set
            {
                m_TelOffice = value;
            }
        }

        public string TelHome
        {
            get
            {
                return m_TelHome;
            }
            set
            {
                m_TelHome = value;
            }
        }

        public string Mobile
        {
            get
            {
                return m_Mobile;
            }
            set
            {
                m_Mobile = value;
            }
        }

        public string Email
        {
            get
            {
                return m_Email;
            }
            set
            {
                m_Email = value;
            }
        }

        public string Remark
        {
            get
            {
                return m_Remark;
            }
            set
            {
                m_Remark = value;
            }
        }

        /// <summary>
        /// Setting DepartmentId does not change DepartmentName, Location or DeptRemark; callers
        /// must set each one themselves.
        /// </summary>
        public int DepartmentId
        {
            get
            {
                return m_DepartmentId;
            }
            set
            {
                m_DepartmentId = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return m_DepartmentName;
            }
            set
            {
                m_DepartmentName = value;
            }
        }

        public string Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                m_Location = value;
            }
        }

        public string DeptRemark
        {
            get
            {
                return m_DeptRemark;
            }
            set
            {
                m_DeptRemark = value;
            }
        }

        /// <summary>
        /// Declared after the department properties, while its backing field sits with the other
        /// employee fields; the order of declarations has no effect on behaviour.
        /// </summary>
        public string Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                m_Password = value;
            }
        }

        #endregion
    }

}
