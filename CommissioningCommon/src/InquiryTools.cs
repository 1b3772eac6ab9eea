/*
 * Two helpers live here. TimeLeft estimates the time left in a batch by extrapolating linearly
 * from the wall-clock time since it was created. VariableData holds one variable's definition
 * (address, type, limits, descriptions, visibility, uploadability and first-startup settings, rule
 * names), its runtime read and write values, its cell colors and running statistics. The full
 * constructor first runs InitCommon to copy most settings, then sets name, limits and default,
 * seeds the generic values with their int mirrors, and builds the value-option table. Statistics
 * depend on an order of calls: StatReset sets sentinels and start times, and then each StatUpdate
 * call samples the current read value. The read-side runtime fields go through one
 * ReaderWriterLock in their property accessors, while the write-side ones are plain fields.
 */
using System;
using System.Collections.Generic;

namespace CommissioningCommon
{
	/// <summary>
	/// Start time is taken in the constructor, so create the instance right when processing of the
	/// first item begins.
	/// </summary>
	public class TimeLeft
	{
		/// <summary>
		/// Target count used in the extrapolation; it is never checked against the progress value
		/// passed in.
		/// </summary>
		private int totalItems;
		private DateTime startTime;

		public TimeLeft(int totalItems)
		{
			this.totalItems = totalItems;
			this.startTime = DateTime.Now;
		}

		/// <summary>
		/// Milliseconds since construction, measured with the local clock from DateTime.Now.
		/// </summary>
		public double GetTimeElapsedMS()
		{
			TimeSpan diff = DateTime.Now.Subtract(this.startTime);
			return diff.TotalMilliseconds;
		}

		/// <summary>
		/// Average time per finished item times the items still to do. Example: totalItems 100,
		/// actualItem 25, 5000 ms elapsed gives 5000/25 = 200 ms per item, times 75 = 15000 ms.
		/// Zero or negative progress returns 0 and avoids dividing by zero; progress above
		/// totalItems gives a negative result.
		/// </summary>
		public double GetTimeLeftMS(int actualItem)
		{
			if(actualItem <= 0)
			{
				return 0;
			}
			
			return (this.GetTimeElapsedMS() / actualItem) * (this.totalItems - actualItem);
		}

		public string GetFormattedTimeLeft(int actualItem)
		{
			// The cast truncates to whole seconds: 15000 ms gives 15 and "15 sec.", while 150000
			// ms gives 150 s and integer division makes "2 min." with the remaining 30 s dropped.
			int timeLeftS = (int)(this.GetTimeLeftMS(actualItem) / 1000);
			if(timeLeftS < 60)
			{
				return timeLeftS.ToString() + " sec.";
			}
			else
			{
				return (timeLeftS/60).ToString() + " min.";
			}
		}
	}

	/// <summary>
	/// Definition fields are set once in the constructors and mostly exposed read-only. Runtime
	/// values, statuses, UI flags and statistics change through properties and through StatReset
	/// and StatUpdate.
	/// </summary>
	public class VariableData
	{
		#region Data

		// ListTable generali
		private string name = "";
		/// <summary>
		/// Bit or byte width used by the hex formatter, and copied into length by InitCommon when
		/// no length is given.
		/// </summary>
		int dimension;
		/// <summary>
		/// IsNewLanguageType tests this value against 8 and 16.
		/// </summary>
		int length;
		int bitPosition;
		int address;
		/// <summary>
		/// E2P and TXT addresses start at -1 and are only changed through their property setters,
		/// never by a constructor.
		/// </summary>
		int addressE2P = -1;
		int addressTXT = -1;
		VarType type;
		ReadWriteMode rw;
		int accessLevel;
		bool signed;
		double min;
		double max;
		string minRifName = "";
		string maxRifName = "";
		bool volatil;
		double def;
		string viewFormat = "";
		int order;
		string description = "";
		string userDescription = "";
		string configuration = "";
		string languageDescriptionKey = "";
		string languageDescription = "";
		string longDescription;
		string comment;
		/// <summary>
		/// Verbatim identifier because virtual is a C# keyword.
		/// </summary>
		bool @virtual;
		IODef inOut;
		int decimals;
		/// <summary>
		/// Derived in InitCommon from the alarm and alarmManual flags rather than passed in
		/// directly.
		/// </summary>
		AlarmType alarm;
		/// <summary>
		/// UI state flags: InitCommon resets only selected, and the others keep whatever they were
		/// set to.
		/// </summary>
		private bool selected;
		private bool watched;
		private bool logged;
		private bool graphed;
		private bool eventWatched;

		// valori runtime
		int readValue;
		/// <summary>
		/// Field initializer guarantees a non-null object, so the constructor can call SetValue on
		/// it straight away.
		/// </summary>
		GenericValue readValueG = new GenericValue();
		DateTime timestamp;
		/// <summary>
		/// Int mirror of writeValueG, kept in step by the WriteValue and WriteValueG setters
		/// without any locking.
		/// </summary>
		int writeValue;
		GenericValue writeValueG = new GenericValue();
		/// <summary>
		/// Chooses the color returned by GetReadCellColor; writeStatus does the same for
		/// GetWriteCellColor.
		/// </summary>
		ReadStatusOption readStatus;
		WriteStatusOption writeStatus;
		VisibilityOption readVisibility;
		VisibilityOption writeVisibility;
		UploadabilityOption readUploadability;
		UploadabilityOption writeUploadability;
		FirstStartupOption readFirstStartup;
		FirstStartupOption writeFirstStartup;

		// nuove liste
		string readRuleName = "";
		/// <summary>
		/// Parameter arrays are stored by reference, so a caller that later changes its array also
		/// changes what these properties return.
		/// </summary>
		string[] readRulePars;
		string writeRuleName = "";
		string[] writeRulePars;
		string rawWriteRuleName = "";
		string[] rawWriteRulePars;
		bool force;

		Origin varOrigin;
		RunMode mode;

		//per lo stimulus
		string stimulusFilename = "";

		//popup boxes
		string father = "";
		/// <summary>
		/// Every visibility, uploadability and first-startup address, length and bit position
		/// defaults to -1 until a constructor or setter assigns it.
		/// </summary>
		int visibilityAddress = -1;
		int visibilityAddressE2P = -1;
		int visibilityAddressTXT = -1;
		int visibilityLength = -1;
		int visibilityBitPosition = -1;
		VisibilityOption visibilityDefault = VisibilityOption.C;
		int uploadabilityAddress = -1;
		int uploadabilityAddressE2P = -1;
		int uploadabilityAddressTXT = -1;
		int uploadabilityLength = -1;
		int uploadabilityBitPosition = -1;
		UploadabilityOption uploadabilityDefault = UploadabilityOption.NotUploadable;
		int firstStartupAddress = -1;
		int firstStartupAddressE2P = -1;
		int firstStartupAddressTXT = -1;
		int firstStartupLength = -1;
		int firstStartupBitPosition = -1;
		FirstStartupOption firstStartupDefault = FirstStartupOption.No;
		FunctionOption functionType;

		File2CFHelper.HighLevel.File2CT file2ct;

		// statistics on Analogic/Integer/Float
		double statMin;
		double statMax;
		TimeSpan statTOnSpan = new TimeSpan();
		TimeSpan statTOffSpan = new TimeSpan();
		DateTime statTOnStart;
		DateTime statTOffStart;
		/// <summary>
		/// Plain per-sample average, statMediaSum divided by statMediaSamples; it is not weighted
		/// by time.
		/// </summary>
		double statMedia;
		double statMediaSum;
		double statMediaSamples;
		int statOnOffCycles;

		/// <summary>
		/// Time of the latest StatUpdate, used to close on and off intervals at an edge.
		/// </summary>
		DateTime now = DateTime.Now;
		/// <summary>
		/// Previous digital sample; StatReset sets it to -1 so that the first sample counts as an
		/// edge whichever value it has.
		/// </summary>
		double ReadValuePrevious;

		/// <summary>
		/// Colors returned by GetReadCellColor and GetWriteCellColor, keyed by read and write
		/// status.
		/// </summary>
		readonly System.Drawing.Color ColorDefault = System.Drawing.Color.DarkBlue;
		readonly System.Drawing.Color ColorRead = System.Drawing.Color.DarkGreen;
		readonly System.Drawing.Color ColorModified = System.Drawing.Color.DarkRed;
		readonly System.Drawing.Color ColorWritten = System.Drawing.Color.DarkMagenta;
		readonly System.Drawing.Color ColorWriteFail = System.Drawing.Color.DarkMagenta;
		readonly System.Drawing.Color ColorBackground = System.Drawing.Color.White;
		readonly System.Drawing.Color ColorWriteFailBackground = System.Drawing.Color.Red;

		int easyIndex;

		/// <summary>
		/// Stays null unless the full constructor receives a file2ct; GetSafeValueOption copes with
		/// null, but direct users of ValueOptions must check for it.
		/// </summary>
		Dictionary<int, string> valueOptions;
		int[] arrayItems;

		// ReadWriteLocker
		System.Threading.ReaderWriterLock rwLock = new System.Threading.ReaderWriterLock();

		#endregion Data

		#region Constructors

		/// <summary>
		/// Leaves every field at its initializer or default value, so arrayItems and valueOptions
		/// stay null and type is Analogic (0).
		/// </summary>
		public VariableData()
		{
		}

		/// <summary>
		/// Order of steps: InitCommon copies most settings, then name, min, max and default are set
		/// here because InitCommon takes none of them. Next the generic values are seeded from the
		/// double inputs and their int mirrors derived, and last the value-option table is built.
		/// </summary>
		public VariableData(
			// ListTable generali
			string name,
			int dimension,
			int length,
			int bitPosition,
			int address,
			VarType type,
			ReadWriteMode rw,
			int accessLevel,
			bool signedUnsigned,
			double min,
			double max,
			string minRifName,
			string maxRifName,
			bool @volatile,
			double @default,
			string viewFormat,
			int order,
			string description,
			string languageDescriptionKey,
			string configuration,
			bool @virtual,
			IODef inOut,
			int decimals,
			bool alarm,
			bool alarmManual,
			VisibilityOption readVisibility,
			VisibilityOption writeVisibility,
			UploadabilityOption readUploadability,
			UploadabilityOption writeUploadability,
			FirstStartupOption readFirstStartup,
			FirstStartupOption writeFirstStartup,
			double readValue,
			double writeValue,
			string lang,
			string father,
			int visibilityAddress,
			int visibilityLength,
			int visibilityBitPosition,
			VisibilityOption visibilityDefault,
			int uploadabilityAddress,
			int uploadabilityLength,
			int uploadabilityBitPosition,
			UploadabilityOption uploadabilityDefault,
			int firstStartupAddress,
			int firstStartupLength,
			int firstStartupBitPosition,
			FirstStartupOption firstStartupDefault,
			FunctionOption functionType,
			string readRuleName,
			string[] readRulePars,
			string writeRuleName,
			string[] writeRulePars,
			string rawWriteRuleName,
			string[] rawWriteRulePars,
			bool force,
			File2CFHelper.HighLevel.File2CT file2ct,
			int easyIndex,
			int[] arrayItems
			)
		{
			InitCommon(dimension,
					   length,
					   bitPosition,
					   address,
					   type,
					   rw,
					   accessLevel,
					   signedUnsigned,
					   minRifName,
					   maxRifName,
					   @volatile,
					   viewFormat,
					   order,
					   description,
					   languageDescriptionKey,
					   configuration,
					   @virtual,
					   inOut,
					   decimals,
					   alarm,
					   alarmManual,
					   readVisibility,
					   writeVisibility,
					   readUploadability,
					   writeUploadability,
					   readFirstStartup,
					   writeFirstStartup,
					   lang,
					   father,
					   visibilityAddress,
					   visibilityLength,
					   visibilityBitPosition,
					   visibilityDefault,
					   uploadabilityAddress,
					   uploadabilityLength,
					   uploadabilityBitPosition,
					   uploadabilityDefault,
					   firstStartupAddress,
					   firstStartupLength,
					   firstStartupBitPosition,
					   firstStartupDefault,
					   functionType,
					   readRuleName,
					   readRulePars,
					   writeRuleName,
					   writeRulePars,
					   rawWriteRuleName,
					   rawWriteRulePars,
					   force,
					   file2ct,
					   easyIndex,
					   arrayItems
				);

			this.name = name;
			this.min = min;
			this.max = max;
			this.def = @default;
			if(type == VarType.Float)
			{
				// ReadValueG goes through the property getter, which takes the reader lock only
				// long enough to return the current object.
				this.ReadValueG.SetValue(readValue, this);
				this.writeValueG.SetValue(writeValue, this);
			}
			else
			{
				this.ReadValueG.SetValue(readValue, this);
				this.writeValueG.SetValue(writeValue, this);
			}
			// Assigning through the ReadValue property also rebuilds readValueG from this int via
			// GenericValue.GetInt while holding the writer lock; writeValue is set on the field
			// directly.
			this.ReadValue = this.readValueG.GetInt32(this);
			this.writeValue = this.writeValueG.GetInt32(this);

			// calcolo dinamico del value options
			if(file2ct != null)
			{
				valueOptions = new Dictionary<int, string>();
				foreach(int index in file2ct.GetTranslationItemsIndexes(lang, languageDescriptionKey))
				{
					valueOptions.Add(index, file2ct.GetTranslationItem(lang, languageDescriptionKey, File2CFHelper.HighLevel.File2CT.TranslationItem.Description, index));
				}
				// SuperPar variables with no translations fall back to listing each integer from
				// min to max as its own text. For example min 0, max 3 gives {0:"0", 1:"1", 2:"2",
				// 3:"3"}. The casts truncate (min 0.7 becomes 0), and max below min gives an empty
				// table.
				if(valueOptions.Count == 0 && type == VarType.SuperPar)
				{
					for(int i = (int)min; i <= (int)max; i++)
					{
						valueOptions.Add(i, i.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Shared field copy for the full constructor; it does not touch name, min, max, default or
		/// the runtime values.
		/// </summary>
		private void InitCommon(int dimension,
								int length,
								int bitPosition,
								int address,
								VarType type,
								ReadWriteMode rw,
								int accessLevel,
								bool signedUnsigned,
								string minRifName,
								string maxRifName,
								bool volatil,
								string viewFormat,
								int order,
								string description,
								string languageDescriptionKey,
								string configuration,
								bool @virtual,
								IODef inOut,
								int decimals,
								bool alarm,
								bool alarmManual,
								VisibilityOption readVisibility,
								VisibilityOption writeVisibility,
								UploadabilityOption readUploadability,
								UploadabilityOption writeUploadability,
								FirstStartupOption readFirstStartup,
								FirstStartupOption writeFirstStartup,
								string lang,
								string father,
								int visibilityAddress,
								int visibilityLength,
								int visibilityBitPosition,
								VisibilityOption visibilityDefault,
								int uploadabilityAddress,
								int uploadabilityLength,
								int uploadabilityBitPosition,
								UploadabilityOption uploadabilityDefault,
								int firstStartupAddress,
								int firstStartupLength,
								int firstStartupBitPosition,
								FirstStartupOption firstStartupDefault,
								FunctionOption functionType,
								string readRuleName,
								string[] readRulePars,
								string writeRuleName,
								string[] writeRulePars,
								string rawWriteRuleName,
								string[] rawWriteRulePars,
								bool force,
								File2CFHelper.HighLevel.File2CT file2ct,
								int easyIndex,
								int[] arrayItems
			)
		{
			this.dimension = dimension;
			// se length = 0 metto la lunghezza a dimension
			if(length == 0)
			{
				this.length = dimension;
			}
			else
			{
				this.length = length;
			}
			this.bitPosition = bitPosition;
			this.address = address;
			this.type = type;
			this.rw = rw;
			this.accessLevel = accessLevel;
			this.signed = signedUnsigned;
			this.minRifName = minRifName;
			this.maxRifName = maxRifName;
			this.volatil = volatil;
			this.viewFormat = viewFormat;
			this.order = order;
			this.description = description;
			this.languageDescriptionKey = languageDescriptionKey;
			this.file2ct = file2ct;
			// Without a file2ct, languageDescription keeps "" and longDescription and comment stay
			// null, so Description falls back to the plain description.
			if(file2ct != null)
			{
				CommissioningCommon.T.SetLanguageDescription(file2ct, lang, languageDescriptionKey, ref this.languageDescription, ref this.longDescription, ref this.comment);
			}
			this.configuration = configuration;
			this.@virtual = @virtual;
			this.inOut = inOut;
			this.decimals = decimals;
			// alarmManual matters only when alarm is true: (true, true) gives Manual, (true,
			// false) gives Automatic, and (false, anything) gives NoAlarm.
			if(alarm)
			{
				if(alarmManual)
				{
					this.alarm = AlarmType.Manual;
				}
				else
				{
					this.alarm = AlarmType.Automatic;
				}
			}
			else
			{
				this.alarm = AlarmType.NoAlarm;
			}
			this.readVisibility = readVisibility;
			this.writeVisibility = writeVisibility;
			this.readUploadability = readUploadability;
			this.writeUploadability = writeUploadability;
			this.readFirstStartup = readFirstStartup;
			this.writeFirstStartup = writeFirstStartup;
			this.selected = false;
			this.father = father;
			this.visibilityAddress = visibilityAddress;
			this.visibilityLength = visibilityLength;
			this.visibilityBitPosition = visibilityBitPosition;
			this.visibilityDefault = visibilityDefault;
			this.uploadabilityAddress = uploadabilityAddress;
			this.uploadabilityLength = uploadabilityLength;
			this.uploadabilityBitPosition = uploadabilityBitPosition;
			this.uploadabilityDefault = uploadabilityDefault;
			this.firstStartupAddress = firstStartupAddress;
			this.firstStartupLength = firstStartupLength;
			this.firstStartupBitPosition = firstStartupBitPosition;
			this.firstStartupDefault = firstStartupDefault;
			this.functionType = functionType;
			this.readRuleName = readRuleName;
			this.readRulePars = readRulePars;
			this.writeRuleName = writeRuleName;
			this.writeRulePars = writeRulePars;
			this.rawWriteRuleName = rawWriteRuleName;
			this.rawWriteRulePars = rawWriteRulePars;
			this.force = force;
			this.easyIndex = easyIndex;
			this.arrayItems = arrayItems;
		}

		#endregion Constructors

		/// <summary>
		/// Call before the first StatUpdate. Setting min to Double.MaxValue and max to
		/// Double.MinValue (the most negative double) makes the first sample replace both. Digital
		/// and BitField keep 0 because StatUpdate never updates min or max for them.
		/// </summary>
		public void StatReset()
		{
			switch(this.type)
			{
				case VarType.Analogic:
				case VarType.Integer:
				case VarType.Float:
					// valori limite da considerare massimi invalidi aperiodici
					this.statMin = Double.MaxValue;
					this.statMax = Double.MinValue;
					break;
					// campi non significat
				case VarType.Digital:
				case VarType.BitField:
				default:
					this.statMin = 0;
					this.statMax = 0;
					break;
			}
			// Both interval clocks restart at the same moment, so time from the reset until the
			// first edge is credited to whichever state that edge ends.
			this.statTOnSpan = new TimeSpan();
			this.statTOffSpan = new TimeSpan();
			this.statTOnStart = DateTime.Now;
			this.statTOffStart = DateTime.Now;
			this.statMedia = 0;
			this.statMediaSum = 0;
			this.statMediaSamples = 0;
			this.statOnOffCycles = 0;
			this.ReadValuePrevious = -1;
		}

		/// <summary>
		/// Takes one sample of the current read value per call, so the average and the on/off times
		/// depend on how often the caller invokes it. Example for a numeric type: samples 2, 4 and
		/// 9 give min 2, max 9 and average 15/3 = 5.
		/// </summary>
		public void StatUpdate()
		{
			this.now = DateTime.Now;
			switch(this.type)
			{
				case VarType.Analogic:
				case VarType.Integer:
					if(this.ReadValueG.GetValue(this) > this.statMax)
					{
						this.statMax = this.ReadValueG.GetValue(this);
					}
					if(this.ReadValueG.GetValue(this) < this.statMin)
					{
						this.statMin = this.ReadValueG.GetValue(this);
					}
					this.statMediaSum += ReadValueG.GetValue(this);
					this.statMediaSamples++;
					this.statMedia = this.statMediaSum / this.statMediaSamples;
					break;
				case VarType.Float:
					if(this.ReadValueG.GetValue(this) > this.statMax)
					{
						this.statMax = this.ReadValueG.GetValue(this);
					}
					if(this.ReadValueG.GetValue(this) < this.statMin)
					{
						this.statMin = this.ReadValueG.GetValue(this);
					}
					this.statMediaSum += ReadValueG.GetValue(this);
					this.statMediaSamples++;
					this.statMedia = this.statMediaSum / this.statMediaSamples;
					break;
				// Digital trace: reset at t0, then a sample of 1 at t0+2s is a rising edge
				// (previous -1), adding 2 s to the off span. A sample of 0 at t0+5s is a falling
				// edge adding 3 s to the on span. The interval still running is never included in
				// either span. Values other than 0 and 1 trigger neither edge but still become the
				// previous value.
				case VarType.Digital:
					if((this.ReadValuePrevious != 1) && (this.ReadValueG.GetValue(this) == 1)) // fronte di salita
					{
						this.statTOffSpan = this.statTOffSpan.Add(this.now - this.statTOffStart);
						this.statTOnStart = now;
					}
					else if((this.ReadValuePrevious != 0) && (this.ReadValueG.GetValue(this) == 0)) // fronte di discesa
					{
						this.statTOnSpan = this.statTOnSpan.Add(this.now - this.statTOnStart);
						this.statTOffStart = now;
					}
					this.statMediaSum += ReadValueG.GetValue(this);
					this.statMediaSamples++;
					this.statMedia = this.statMediaSum / this.statMediaSamples;
					// conteggio cicli on/off
					if((this.ReadValuePrevious != 1) && (this.ReadValueG.GetValue(this) == 1))
					{
						this.statOnOffCycles++;
					}
					// Only the Digital branch keeps ReadValuePrevious up to date.
					this.ReadValuePrevious = ReadValueG.GetValue(this);
					break;
					// campi non significat
				case VarType.BitField:
				default:
					break;
			}
		}

		/// <summary>
		/// Any read status other than Read, including values outside the enum, gives the default
		/// color.
		/// </summary>
		public System.Drawing.Color GetReadCellColor()
		{
			switch(this.readStatus)
			{
				case ReadStatusOption.Default:
					return this.ColorDefault;
				case ReadStatusOption.Read:
					return this.ColorRead;
				default:
					return this.ColorDefault;
			}
		}

		public System.Drawing.Color GetWriteCellColor()
		{
			switch(this.writeStatus)
			{
				case WriteStatusOption.Default:
					return this.ColorDefault;
				case WriteStatusOption.Read:
					return this.ColorRead;
				case WriteStatusOption.Modified:
					return this.ColorModified;
				case WriteStatusOption.Written:
					return this.ColorWritten;
				case WriteStatusOption.WriteFail:
					return this.ColorWriteFail;
				default:
					return this.ColorDefault;
			}
		}

		#region Dettagli
		
		/// <summary>
		/// Returns "N/A" for a null table or an unknown key instead of throwing.
		/// </summary>
		public string GetSafeValueOption(int key)
		{
			if(this.valueOptions != null && this.valueOptions.ContainsKey(key))
			{
				return this.valueOptions[key];
			}
			else
			{
				return "N/A";
			}
		}

		/// <summary>
		/// Each overload passes this variable's decimals to the matching Util conversion, so the
		/// same raw value shows differently for variables with different decimals.
		/// </summary>
		public double GetDoubleValue(int value)
		{
			return CommissioningCommon.Util.Int2Double(value, this.decimals);
		}

		public double GetDoubleValue(float value)
		{
			return CommissioningCommon.Util.Float2Double(value, this.decimals);
		}

		public double GetDoubleValue(double value)
		{
			return CommissioningCommon.Util.Double2Double(value, this.decimals);
		}

		/// <summary>
		/// The "HEX" check is an exact, case-sensitive match. Any other viewFormat goes to
		/// double.ToString, so it has to be a valid .NET numeric format string or a FormatException
		/// follows; an empty format gives the general format.
		/// </summary>
		public string GetFormattedString(int value)
		{
			if(this.viewFormat == "HEX")
			{
				return Util.Int2Hex(GenericValue.ConvertToUInt32(value), this.dimension);
			}
			else
			{
				// convert in double then in string
				return CommissioningCommon.Util.Int2Double(value, this.decimals).ToString(this.viewFormat);
			}
		}

		public string GetFormattedString(float value)
		{
			if(this.viewFormat == "HEX")
			{
				// The cast to uint drops the fractional part before hex formatting.
				return CommissioningCommon.Util.Int2Hex((uint)value, this.dimension);
			}
			else
			{
				// convert in double then in string
				return CommissioningCommon.Util.Float2Double(value, this.decimals).ToString(this.viewFormat);
			}
		}

		public string GetFormattedString(double value)
		{
			if(this.viewFormat == "HEX")
			{
				return CommissioningCommon.Util.Int2Hex((uint)value, this.dimension);
			}
			else
			{
				// convert in double then in string
				return CommissioningCommon.Util.Double2Double(value, this.decimals).ToString(this.viewFormat);
			}
		}

		/// <summary>
		/// Which GetFormattedString overload runs is decided at compile time by the return type of
		/// GenericValue.GetValue.
		/// </summary>
		public string GetFormattedString(GenericValue value)
		{
			return this.GetFormattedString(value.GetValue(this));
		}

		public string GetFormattedStringReadValue()
		{
			return this.GetFormattedString(this.readValueG.GetValue(this));
		}

		public string GetFormattedStringWriteValue()
		{
			return this.GetFormattedString(this.writeValueG.GetValue(this));
		}

		/// <summary>
		/// Values outside the Int32 range are shown in scientific notation with dec digits after
		/// the point (dec 5 uses format "E5"). HEX and in-range values go through the normal path.
		/// </summary>
		public string GetFormattedStringEx(double value, int dec)
		{
			if(this.viewFormat == "HEX")
			{
				return this.GetFormattedString(value);
			}
			else
			{
				if(value > Int32.MaxValue || value < Int32.MinValue)
				{
					return this.GetDoubleValue(value).ToString("E" + dec.ToString());
				}
				else
				{
					return this.GetFormattedString(value);
				}
			}
		}

		/// <summary>
		/// Default of five decimals for the scientific-notation case.
		/// </summary>
		public string GetFormattedStringEx(double value)
		{
			return this.GetFormattedStringEx(value, 5);
		}

		

		/// <summary>
		/// arrayItems must be non-null. One entry means an array only if it is above 1: [4] is true
		/// and [1] is false. Two or more entries, as in [2,3], are always an array, and an empty
		/// array is not one.
		/// </summary>
		public bool IsArray()
		{
			if(this.arrayItems.Length == 1)
			{
				return this.arrayItems[0] > 1;
			}
			else if(this.arrayItems.Length > 1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Float and Structure are true, while BitField, SuperPar and unlisted types are false.
		/// Analogic, Integer and Digital depend on length: 8 or 16 gives false and anything else,
		/// such as 32, gives true.
		/// </summary>
		public bool IsNewLanguageType()
		{
			switch(this.type)
			{
				case VarType.Float:
					return true;
				case VarType.Analogic:
				case VarType.Integer:
				case VarType.Digital:
					switch(this.length)
					{
						case 8:
						case 16:
							return false;
						default:
							return true;
					}
				case VarType.BitField:
					return false;
				case VarType.Structure:
					return true;
				case VarType.SuperPar:
					return false;
				default:
					return false;
			}
		}

		#endregion Dettagli

		#region Property

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public int Dimension
		{
			get
			{
				return this.dimension;
			}
		}

		public int Length
		{
			get
			{
				return this.length;
			}
		}

		public int BitPosition
		{
			get
			{
				return this.bitPosition;
			}
		}

		public int Address
		{
			get
			{
				return this.address;
			}
		}

		public int AddressE2P
		{
			get
			{
				return this.addressE2P;
			}
			set
			{
				this.addressE2P = value;
			}
		}

		public int AddressTXT
		{
			get
			{
				return this.addressTXT;
			}
			set
			{
				this.addressTXT = value;
			}
		}

		public VarType Type
		{
			get
			{
				return this.type;
			}
		}

		public ReadWriteMode RW
		{
			get
			{
				return this.rw;
			}
		}

		public int AccessLevel
		{
			get
			{
				return this.accessLevel;
			}
			set
			{
				this.accessLevel = value;
			}
		}

		public bool Signed
		{
			get
			{
				return this.signed;
			}
		}

		public double Min
		{
			get
			{
				return this.min;
			}
			set
			{
				this.min = value;
			}
		}

		public double Max
		{
			get
			{
				return this.max;
			}
			set
			{
				this.max = value;
			}
		}

		public string MinRifName
		{
			get
			{
				return this.minRifName;
			}
		}

		public string MaxRifName
		{
			get
			{
				return this.maxRifName;
			}
		}

		public bool Volatile
		{
			get
			{
				return this.volatil;
			}
		}

		public double Default
		{
			get
			{
				return this.def;
			}
			set
			{
				this.def = value;
			}
		}

		public string ViewFormat
		{
			get
			{
				return this.viewFormat;
			}
		}

		public int Order
		{
			get
			{
				return this.order;
			}
		}

		/// <summary>
		/// Precedence is the non-empty userDescription, then the non-empty languageDescription,
		/// then the plain description. The setter writes only userDescription, so setting it to ""
		/// brings the fallback back.
		/// </summary>
		public string Description
		{
			get
			{
				if(this.userDescription != null && this.userDescription != "")
				{
					return this.userDescription;
				}
				else if(this.languageDescription != null && this.languageDescription != "")
				{
					return this.languageDescription;
				}
				else
				{
					return this.description;
				}
			}
			set
			{
				this.userDescription = value;
			}
		}

		public string UserDescription
		{
			get
			{
				return this.userDescription;
			}
			set
			{
				this.userDescription = value;
			}
		}

		public string Configuration
		{
			get
			{
				return this.configuration;
			}
		}

		public bool Virtual
		{
			get
			{
				return this.@virtual;
			}
		}

		public IODef InOut
		{
			get
			{
				return this.inOut;
			}
		}

		public int Decimals
		{
			get
			{
				return this.decimals;
			}
		}

		public AlarmType Alarm
		{
			get
			{
				return this.alarm;
			}
		}

		public bool Graphed
		{
			get
			{
				return this.graphed;
			}
			set
			{
				this.graphed = value;
			}
		}

		public bool EventWatched
		{
			get
			{
				return this.eventWatched;
			}
			set
			{
				this.eventWatched = value;
			}
		}
		
		public bool Selected
		{
			get
			{
				return this.selected;
			}
			set
			{
				this.selected = value;
			}
		}

		public bool Watched
		{
			get
			{
				return this.watched;
			}
			set
			{
				this.watched = value;
			}
		}

		public bool Logged
		{
			get
			{
				return this.logged;
			}
			set
			{
				this.logged = value;
			}
		}
		
		/// <summary>
		/// Reads the int under the reader lock; the setter rebuilds readValueG from the int under
		/// the writer lock so both views stay in step.
		/// </summary>
		public int ReadValue
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				int toReturn = this.readValue;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
			}
			set
			{
				this.rwLock.AcquireWriterLock(200);
				this.readValue = value;
				this.readValueG = GenericValue.GetInt(value, this);
				this.rwLock.ReleaseWriterLock();
			}
		}

		public GenericValue ReadValueG
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				GenericValue toReturn = this.readValueG;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
			}
			// Stores the given GenericValue reference itself and derives the int mirror from it in
			// the same locked section.
			set
			{
				this.rwLock.AcquireWriterLock(200);
				this.readValueG = value;
				this.readValue = value.GetInt32(this);
				this.rwLock.ReleaseWriterLock();
			}
		}

		public VisibilityOption ReadVisibility
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				VisibilityOption toReturn = this.readVisibility;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
			}
			set
			{
				this.rwLock.AcquireWriterLock(200);
				this.readVisibility = value;
				this.rwLock.ReleaseWriterLock();
			}
		}

		public UploadabilityOption ReadUploadability
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				UploadabilityOption toReturn = this.readUploadability;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
			}
			set
			{
				this.rwLock.AcquireWriterLock(200);
				this.readUploadability = value;
				this.rwLock.ReleaseWriterLock();
			}
		}

		public FirstStartupOption ReadFirstStartup
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				FirstStartupOption toReturn = this.readFirstStartup;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
			}
			set
			{
				this.rwLock.AcquireWriterLock(200);
				this.readFirstStartup = value;
				this.rwLock.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Not locked and never set inside this class; the caller is responsible for keeping it up
		/// to date.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				return this.timestamp;
			}
			set
			{
				this.timestamp = value;
			}
		}

		/// <summary>
		/// Unlike the read side, write values and write options are plain fields with no locking.
		/// </summary>
		public int WriteValue
		{
			get
			{
				return this.writeValue;
			}
			set
			{
				this.writeValue = value;
				this.writeValueG = GenericValue.GetInt(value, this);
			}
		}

		public GenericValue WriteValueG
		{
			get
			{
				return this.writeValueG;
			}
			set
			{
				this.writeValueG = value;
				this.writeValue = value.GetInt32(this);
			}
		}

		public VisibilityOption WriteVisibility
		{
			get
			{
				return this.writeVisibility;
			}
			set
			{
				this.writeVisibility = value;
			}
		}

		public UploadabilityOption WriteUploadability
		{
			get
			{
				return this.writeUploadability;
			}
			set
			{
				this.writeUploadability = value;
			}
		}

		public FirstStartupOption WriteFirstStartup
		{
			get
			{
				return this.writeFirstStartup;
			}
			set
			{
				this.writeFirstStartup = value;
			}
		}

		public ReadStatusOption ReadStatus
		{
			get
			{
				return this.readStatus;
			}
			set
			{
				this.readStatus = value;
			}
		}

		public WriteStatusOption WriteStatus
		{
			get
			{
				return this.writeStatus;
			}
			set
			{
				this.writeStatus = value;
			}
		}

		public Origin VarOrigin
		{
			get
			{
				return this.varOrigin;
			}
			set
			{
				this.varOrigin = value;
			}
		}

		public RunMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		public string StimulusFilename
		{
			get
			{
				return this.stimulusFilename;
			}
			set
			{
				this.stimulusFilename = value;
			}
		}

		public string Father
		{
			get
			{
				return this.father;
			}
		}

		public int VisibilityAddress
		{
			get
			{
				return this.visibilityAddress;
			}
		}
		public int VisibilityAddressE2P
		{
			get
			{
				return this.visibilityAddressE2P;
			}
			set
			{
				this.visibilityAddressE2P = value;
			}
		}

		public int VisibilityAddressTXT
		{
			get
			{
				return this.visibilityAddressTXT;
			}
			set
			{
				this.visibilityAddressTXT = value;
			}
		}

		public int VisibilityLength
		{
			get
			{
				return this.visibilityLength;
			}
		}

		public int VisibilityBitPosition
		{
			get
			{
				return this.visibilityBitPosition;
			}
		}

		public VisibilityOption VisibilityDefault
		{
			get
			{
				return this.visibilityDefault;
			}
		}

		public double StatMin
		{
			get
			{
				return this.statMin;
			}
		}

		public double StatMax
		{
			get
			{
				return this.statMax;
			}
		}

		/// <summary>
		/// Copies the span under the reader lock; StatUpdate writes this field directly.
		/// </summary>
		public TimeSpan StatTOffSpan
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				TimeSpan toReturn = this.statTOffSpan;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
				
			}
		}

		public TimeSpan StatTOnSpan
		{
			get
			{
				this.rwLock.AcquireReaderLock(200);
				TimeSpan toReturn = this.statTOnSpan;
				this.rwLock.ReleaseReaderLock();
				return toReturn;
			}
		}

		/// <summary>
		/// Returns 0 after StatReset until the first StatUpdate.
		/// </summary>
		public double StatMedia
		{
			get
			{
				return this.statMedia;
			}
		}

		public int StatOnOffCycles
		{
			get
			{
				return this.statOnOffCycles;
			}
		}

		public string ReadRuleName
		{
			get
			{
				return this.readRuleName;
			}
		}

		public string[] ReadRulePars
		{
			get
			{
				return this.readRulePars;
			}
		}

		public string WriteRuleName
		{
			get
			{
				return this.writeRuleName;
			}
		}

		public string[] WriteRulePars
		{
			get
			{
				return this.writeRulePars;
			}
		}

		public string RawWriteRuleName
		{
			get
			{
				return this.rawWriteRuleName;
			}
		}

		public string[] RawWriteRulePars
		{
			get
			{
				return this.rawWriteRulePars;
			}
		}

		public bool Force
		{
			get
			{
				return this.force;
			}
		}

		public FunctionOption FunctionType
		{
			get
			{
				return this.functionType;
			}
		}

		public int UploadabilityAddress
		{
			get
			{
				return this.uploadabilityAddress;
			}
			set
			{
				this.uploadabilityAddress = value;
			}
		}

		public int UploadabilityAddressE2P
		{
			get
			{
				return this.uploadabilityAddressE2P;
			}
			set
			{
				this.uploadabilityAddressE2P = value;
			}
		}

		public int UploadabilityAddressTXT
		{
			get
			{
				return this.uploadabilityAddressTXT;
			}
			set
			{
				this.uploadabilityAddressTXT = value;
			}
		}

		public int UploadabilityLength
		{
			get
			{
				return this.uploadabilityLength;
			}
			set
			{
				this.uploadabilityLength = value;
			}
		}

		public int UploadabilityBitPosition
		{
			get
			{
				return this.uploadabilityBitPosition;
			}
			set
			{
				this.uploadabilityBitPosition = value;
			}
		}

		public int FirstStartupAddress
		{
			get
			{
				return this.firstStartupAddress;
			}
			set
			{
				this.firstStartupAddress = value;
			}
		}

		public int FirstStartupAddressE2P
		{
			get
			{
				return this.firstStartupAddressE2P;
			}
			set
			{
				this.firstStartupAddressE2P = value;
			}
		}

		public int FirstStartupAddressTXT
		{
			get
			{
				return this.firstStartupAddressTXT;
			}
			set
			{
				this.firstStartupAddressTXT = value;
			}
		}

		public int FirstStartupLength
		{
			get
			{
				return this.firstStartupLength;
			}
			set
			{
				this.firstStartupLength = value;
			}
		}

		public int FirstStartupBitPosition
		{
			get
			{
				return this.firstStartupBitPosition;
			}
			set
			{
				this.firstStartupBitPosition = value;
			}
		}

		public int EasyIndex
		{
			get
			{
				return this.easyIndex;
			}
			set
			{
				this.easyIndex = value;
			}
		}

		/// <summary>
		/// Returns the live dictionary, which may be null, so changes made by callers affect
		/// GetSafeValueOption.
		/// </summary>
		public Dictionary<int, string> ValueOptions
		{
			get
			{
				return this.valueOptions;
			}
		}

		#endregion Property

		#region Methods

		/// <summary>
		/// Uses the raw int fields directly, without locking or viewFormat; for example a variable
		/// Pump reads as "Pump (r.12/w.0)".
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"{0} (r.{1}/w.{2})",
				this.name,
				readValue.ToString(),
				writeValue.ToString()
			);
		}

		#endregion Methods

		#region Definition data
		
		/// <summary>
		/// The upper-case names are aliases that share values, for example PCO_ALARM and LATCHED
		/// are both Manual. When values share names, Enum.ToString can return any of those names.
		/// </summary>
		public enum AlarmType : int
		{
			NoAlarm,
			Automatic,
			Manual,
			none = NoAlarm, PLC_ALARM = Automatic, PCO_ALARM = Manual, LATCHED = Manual
		}

		public enum FirstStartupOption : int
		{
			No,
			Yes,
			NONE = No
		}

		public enum FunctionOption : int
		{
			Machine,
			Working,
			NONE = Machine
		}

		public enum IODef : int
		{
			None,
			In,
			Out,
			NONE = None, unused = None, input = In, output = Out
		}

		public enum ReadStatusOption : int
		{
			Default,
			Read,
			UNINITIALIZED = Default, READ = Read
		}

		public enum ReadWriteMode : int
		{
			ReadOnly,
			ReadWrite,
			WriteOnly,
			VisibilityOnly,
			READ_ONLY = ReadOnly, READ_WRITE = ReadWrite, WRITE_ONLY = WriteOnly
		}

		/// <summary>
		/// Each of the three values has two upper-case aliases, for example REAL and AUTO both map
		/// to Auto.
		/// </summary>
		public enum RunMode : int
		{
			Auto,
			Manual,
			Load,
			REAL = Auto, AUTO = Auto, VIRTUALIZED = Manual, MANUAL = Manual, VIRTUALIZED_STIMULUS = Load, STIMULUS = Load
		}

		public enum UploadabilityOption : int
		{
			NotUploadable,
			Uploadable,
			NONE = NotUploadable
		}

		/// <summary>
		/// Values are explicit so that stored integers map back the same way; SuperPar is 253 and
		/// BitField is 254. The lower- and upper-case names are aliases, so parsing BOOL gives
		/// Digital.
		/// </summary>
		public enum VarType : int
		{
			Analogic = 0,
			Integer = 1,
			Digital = 2,
			Float = 3,
			Structure = 4,
			SuperPar = 253,
			BitField = 254,
			analogic = Analogic, integer = Integer, digital = Digital, FLOAT = Analogic, INT = Integer, INTEGER = Integer, DIGITAL = Digital, BOOL = Digital, HIDDEN = Float
		}

		/// <summary>
		/// Explicit values 0 to 3; the visibilityDefault field starts at C (1), also reachable as
		/// VISIBLE.
		/// </summary>
		public enum VisibilityOption : int
		{
			Mask = 0,
			C = 1,
			F = 2,
			A = 3,
			NONE = Mask, VISIBLE = C
		}

		/// <summary>
		/// Aliases collapse onto five values, for example UNMODIFIED is Read and both WRITTEN and
		/// ok are Written.
		/// </summary>
		public enum WriteStatusOption : int
		{
			Default,
			Read,
			Modified,
			Written,
			WriteFail,
			UNINITIALIZED = Default, UNMODIFIED = Read, MODIFIED = Modified, modified = Modified, WMODIFIED = Modified, WRITTEN = Written, ok = Written
		}

		#endregion Definition data
	}
}
