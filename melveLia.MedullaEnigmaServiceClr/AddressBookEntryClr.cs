/*
 * Represents one contact: name, company and e-mail strings, two object slots and a native
 * value-set pointer. Read-only properties build display strings from the text fields. The
 * constructor stores the given name as the last name and leaves the pointer null, and Dispose
 * calls ReleaseEntry.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.MedullaClr;
using melveLia.SystemClr;

namespace melveLia.MedullaEnigmaServiceClr
{	
	public unsafe partial class AddressBookEntryClr : IDisposable
	{
		private IValueSet * mSet;
		private Guid mID;
		
		private string mFirstName;
		private string mLastName;
		private string mEmail;
		private string mCompany;
		
		private ComObject mMystery;
		private ComObject mMysterySecondary;
		
		public AddressBookEntryClr(Guid id, string name)
		{
			mSet = null;
			mID = id;
			mLastName = name;
		}
		/// <summary>
		/// True only when first name, last name, e-mail and company are all null or empty; company
		/// is checked only once the other three are blank.
		/// </summary>
		public bool Empty 
		{
			// Marshals the bool as a single byte for native callers.
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				bool empty;
				if (string.IsNullOrEmpty(FirstName) && string.IsNullOrEmpty(LastName) && string.IsNullOrEmpty(Email))
				{
					empty = string.IsNullOrEmpty(Company);
				}
				else
				{
					empty = false;
				}
				return empty;
			}
		}
		
		public Guid ID { get { return mID ; } }
		
		public ComObject Mystery { get { return mMystery; } set { mMystery = value; } }
		public ComObject MysterySecondary { get { return mMysterySecondary; } set { mMysterySecondary = value; } }
		/// <summary>
		/// Puts the last name first. For example, "Smith" and "Ann" give "Smith Ann". With only one
		/// part set, that part is returned alone, because null concatenates as empty. With neither
		/// set, Company is returned, which may be null.
		/// </summary>
		public string Name
		{
			get 
			{
				bool hasFirstName = !string.IsNullOrEmpty(FirstName);
				bool hasLastName = !string.IsNullOrEmpty(LastName);
				string name;
				if (hasFirstName && hasLastName)
				{
					return LastName + " " + FirstName;
				}
				if (!hasFirstName && !hasLastName)
				{
					name = Company;
				}
				else
				{
					name = LastName + FirstName;
				}
				return name;
			}
		}
		/// <summary>
		/// Appends last name, first name, company and the bracketed e-mail in that order. A
		/// separator is added only when text already precedes it: a space between name parts, and a
		/// comma before company and e-mail. For example, "Smith", "Ann" and "Acme" give "Smith Ann,
		/// Acme". All fields empty gives "".
		/// </summary>
		public string LongName
		{
			get 
			{
				String longName = "";
				if (!string.IsNullOrEmpty(LastName))
				{
					if (!string.IsNullOrEmpty(longName))
					{
						longName += " ";
					}
					longName += LastName;
				}

				if (!string.IsNullOrEmpty(FirstName))
				{
					if (!string.IsNullOrEmpty(longName))
					{
						longName += " ";
					}
					longName += FirstName;
				}

				if (!string.IsNullOrEmpty(Company))
				{
					if (!string.IsNullOrEmpty(longName))
					{
						longName += ", ";
					}
					longName += Company;
				}

				if (!string.IsNullOrEmpty(Email))
				{
					if (!string.IsNullOrEmpty(longName))
					{
						longName += ", ";
					}
					longName += String.Format("<{0}>", Email);
				}
				return longName;
			}
		}
		
		public string FirstName { get { return mFirstName ; } set { mFirstName = value; } }
		public string LastName { get { return mLastName ; } set { mLastName = value; } }
		public string Email { get { return mEmail ; } set { mEmail = value; } }
		public string Company { get { return mCompany ; } set { mCompany = value; } }
		
		internal IValueSet * ValueSet { get { return mSet; } }
		
		/// <summary>
		/// With disposing false this calls Dispose(), which re-enters with true, so both paths end
		/// in ReleaseEntry.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseEntry();
				return;
			}
			Dispose();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
