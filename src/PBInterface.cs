/*
 * Declares the contract for reading and writing a set of named numeric values, each as a get
 * method or a get/set pair, with connection handling at the end. Some integer values are packed
 * words, and those also get accessors for single bits (as bool) or bit spans (as int).
 * Implementers decide how values are fetched and stored. The interface sets no call order,
 * although bConnect, bConnected and Dispose are grouped apart from the value accessors.
 */
namespace SelriRex
{
	/// <summary>
	/// Callers can depend on this interface and not on a concrete class, so an implementation can
	/// be swapped without touching them.
	/// </summary>
	public interface PBInterface
	{
		#region Interface
		/// <summary>
		/// The leading letter of each method name matches its return type: f for float, i for int,
		/// b for bool and s for string.
		/// </summary>
		float fGetvSP();
		/// <summary>
		/// Every setter returns the same type it takes. This interface does not say whether that is
		/// the stored value, the previous value or a status, so check the implementation before
		/// relying on it.
		/// </summary>
		float fSetvSP(float fValue);

		/// <summary>
		/// Values that have only a getter, such as this one, cannot be written through this
		/// interface.
		/// </summary>
		float fGetvTI();
		float fGetvTR();

		int iGetvpP();
		int iGetvPow();

		int iGetvError();
		int iSetvError(int value);

		int iGetvWarn();
		int iSetvWarn(int value);

		float fGetvTE();

		float fGetvIntMove();
		float fSetvIntMove(float fValue);

		float fGetvExtMove();
		float fSetvExtMove(float fValue);

		/// <summary>
		/// The integer word is read-only here, and each bit accessor below reads one position of
		/// it. The bit number is part of the method name, so bit 0 is the least significant bit of
		/// the word returned by iGetvStatus1.
		/// </summary>
		int iGetvStatus1();
		bool bGetvStatus1_Bit0_TemperatureControlOn();
		bool bGetvStatus1_Bit1_Circulation();
		bool bGetvStatus1_Bit2_CompressorOn();
		bool bGetvStatus1_Bit3_TemperatureControlMode();
		bool bGetvStatus1_Bit4_PumpOn();
		bool bGetvStatus1_Bit5_CoolingPowerAvailable();
		bool bGetvStatus1_Bit6_KeyLock();
		bool bGetvStatus1_Bit7_PIDParameterMode();
		bool bGetvStatus1_Bit8_Error();
		bool bGetvStatus1_Bit9_Warning();
		bool bGetvStatus1_Bit10_IntMoveActive();
		bool bGetvStatus1_Bit11_ExtMoveActive();
		bool bGetvStatus1_Bit12_DVEgrade();
		bool bGetvStatus1_Bit14_Restart();
		bool bGetvStatus1_Bit15_FreezeProtectionActive();

		int iGetvBDPos();
		int iSetvBDPos(int value);

		int iGetvBDHeat();
		int iSetvBDHeat(int value);

		float fGetvNiv();

		int iGetvAutoPID();
		int iSetvAutoPID(int value);

		int iGetvTmpMode();
		int iSetvTmpMode(int value);

		int iGetvTmpActive();
		int iSetvTmpActive(int value);

		int iGetvCompAuto();
		int iSetvCompAuto(int value);

		int iGetvCircActive();
		int iSetvCircActive(int value);

		/// <summary>
		/// The whole word can be written through iSetvKeyLock, or a single bit through its bool
		/// setter. The interface does not say whether a bit setter keeps the other bits of the
		/// word.
		/// </summary>
		int iGetvKeyLock();
		int iSetvKeyLock(int value);
		bool bGetvKeyLock_Bit0_Lock();
		bool bSetvKeyLock_Bit0_Lock(bool value);
		bool bGetvKeyLock_Bit1_WatchdogBehavior();
		bool bSetvKeyLock_Bit1_WatchdogBehavior(bool value);

		int iGetvCITM();
		int iSetvCITM(int value);
		bool bGetvCITM_Bit0_ModeActive();
		bool bSetvCITM_Bit0_ModeActive(bool value);
		bool bGetvCITM_Bit1_WatchdogBehavior();
		bool bSetvCITM_Bit1_WatchdogBehavior(bool value);

		int iGetvCETM();
		int iSetvCETM(int value);
		bool bGetvCETM_Bit0_ModeActive();
		bool bSetvCETM_Bit0_ModeActive(bool value);
		bool bGetvCETM_Bit1_WatchdogBehavior();
		bool bSetvCETM_Bit1_WatchdogBehavior(bool value);

		int iGetvICE();
		int iSetvICE(int value);

		int iGetvSNR();

		int iGetvKpInt();
		int iSetvKpInt(int value);

		float fGetvTnInt();
		float fSetvTnInt(float fValue);

		float fGetvTvInt();
		float fSetvTvInt(float fValue);

		int iGetvKpJack();
		int iSetvKpJack(int value);

		float fGetvTnJack();
		float fSetvTnJack(float fValue);

		float fGetvTvJack();
		float fSetvTvJack(float fValue);

		float fGetvKpProc();
		float fSetvKpProc(float fValue);

		float fGetvTnProc();
		float fSetvTnProc(float fValue);

		float fGetvTvProc();
		float fSetvTvProc(float fValue);

		int iGetvnP();
		float fGetvTKwin();
		int iGetvpKw();

		int iGetvPowCon();
		int iSetvPowCon(int value);
		/// <summary>
		/// Bit0to2 names a three-bit span (bits 0, 1 and 2), so a field packed there can tell apart
		/// 2^3 = 8 values. It is read and written as an int, not a bool.
		/// </summary>
		int iGetvPowCon_Bit0to2_Voltage();
		int iSetvPowCon_Bit0to2_Voltage(int value);
		/// <summary>
		/// Bit8to9 names a two-bit span, which can tell apart 2^2 = 4 values. Bits 3 to 7 of this
		/// word have no accessor of their own.
		/// </summary>
		int iGetvPowCon_Bit8to9_MaximumCurrent();
		int iSetvPowCon_Bit8to9_MaximumCurrent(int value);

		float fGetvMinSP();
		float fSetvMinSP(float fValue);

		float fGetvMaxSP();
		float fSetvMaxSP(float fValue);

		float fGetvNivHi();
		float fSetvNivHi(float fValue);

		float fGetvNivLo();
		float fSetvNivLo(float fValue);

		int iGetvNivCont();
		int iSetvNivCont(int value);
		bool bGetvNivCont_Bit0_UnderLevelCloser();
		bool bSetvNivCont_Bit0_UnderLevelCloser(bool value);
		bool bGetvNivCont_Bit1_OverLevelCloser();
		bool bSetvNivCont_Bit1_OverLevelCloser(bool value);

		float fGetvTProc();

		int iGetvStatus2();
		bool bGetvStatus2_Bit0_CurrentController();
		/// <summary>
		/// This is the only vStatus2 accessor that returns an int. It covers the four-bit span from
		/// bit 1 to bit 4, which can tell apart 16 values.
		/// </summary>
		int iGetvStatus2_Bit1to4_CoolingController();
		bool bGetvStatus2_Bit5_DripTrayFull();
		bool bGetvStatus2_Bit6_VPCReferenceOK();
		bool bGetvStatus2_Bit7_AirPurgeActive();
		bool bGetvStatus2_Bit8_AirPurgeFinished();
		bool bGetvStatus2_Bit9_AirPurgeFeedback();
		bool bGetvStatus2_Bit10_PumpTestSuccessful();
		bool bGetvStatus2_Bit11_PumpFillingValveFeedbackPresent();
		bool bGetvStatus2_Bit12_PumpFillingValveOpen();
		bool bGetvStatus2_Bit13_PressurisationApplication();
		bool bGetvStatus2_Bit14_CompressorStartPossible();
		bool bGetvStatus2_Bit15_CompressorMinimumRuntimeOK();

		int iGetvDistFeed();
		int iSetvDistFeed(int value);

		int iGetvpPin();

		int iGetvBlDwn();
		int iSetvBlDwn(int value);
		/// <summary>
		/// Bits 0 to 5 of this word have getters only, while bits 8 and 9 also have bool setters.
		/// Writing the whole word through iSetvBlDwn would also touch the bits that are read-only
		/// one by one.
		/// </summary>
		bool bGetvBlDwn_Bit0_CompressedAirOK();
		bool bGetvBlDwn_Bit1_NoOvertemperature();
		bool bGetvBlDwn_Bit2_StandbyMode();
		bool bGetvBlDwn_Bit3_TemperatureOK();
		bool bGetvBlDwn_Bit4_PumpPressureOK();
		bool bGetvBlDwn_Bit5_ValvePositionOK();
		bool bGetvBlDwn_Bit8_BlowDownActive();
		bool bSetvBlDwn_Bit8_BlowDownActive(bool value);
		bool bGetvBlDwn_Bit9_ADRHold();
		bool bSetvBlDwn_Bit9_ADRHold(bool value);

		int iGetvWD1();
		int iSetvWD1(int value);

		int iGetvWD2();
		int iSetvWD2(int value);

		float fGetvSP2();
		float fSetvSP2(float fValue);

		int iGetvPMAMode();
		int iSetvPMAMode(int value);

		float fGetvPMA();
		float fSetvPMA(float fValue);

		int iGetvnPSet();
		int iSetvnPSet(int value);

		int iGetvpPSet();
		int iSetvpPSet(int value);

		int iGetvVPCMode();
		int iSetvVPCMode(int value);

		float fGetvDesVPCPos();
		float fSetvDesVPCPos(float fValue);

		float fGetvTKwOut();

		float fGetvFluidFlow();
		float fGetvFluidFlowSet();
		float fSetvFluidFlowSet(float fValue);

		float fGetvDeltaT();
		float fSetvDeltaT(float fValue);

		float fGetvDeltaTAlarm();
		float fSetvDeltaTAlarm(float fValue);

		float fGetvTIAlarmHi();
		float fSetvTIAlarmHi(float fValue);

		float fGetvTIAlarmLo();
		float fSetvTIAlarmLo(float fValue);

		float fGetvTEAlarmHi();
		float fSetvTEAlarmHi(float fValue);

		float fGetvTEAlarmLo();
		float fSetvTEAlarmLo(float fValue);

		float fGetvOTHeater();
		float fGetvOTExpVessel();

		int iGetvProgramStart();
		int iSetvProgramStart(int value);

		int iGetvRampDuration();
		int iSetvRampDuration(int value);

		float fGetvRampStart();
		float fSetvRampStart(float fValue);

		int iGetvBlowDownPos();
		int iSetvBlowDownPos(int value);

		int iGetvMaintenanceDays();

		int iGetvServicePackage();
		int iSetvServicePackage(int value);

		int iGetvProgramState();
		int iSetvProgramState(int value);

		int iGetvBoostActive();
		int iSetvBoostActive(int value);

		float fGetvPMAMaster();
		float fSetvPMAMaster(float fValue);

		int iGetvpVPC();
		int iSetvpVPC(int value);

		int iGetvTFlowMode();
		int iSetvTFlowMode(int value);

		float fGetvTFlowVal();
		float fSetvTFlowVal(float fValue);

		int iGetvPumpCtrlMode();
		int iSetvPumpCtrlMode(int value);

		int iGetvPoKoExtMode();
		int iSetvPoKoExtMode(int value);

		int iGetvPoKoState();
		int iSetvPoKoState(int value);

		int iGetvPowHi();

		/// <summary>
		/// Bit 0 has both a getter and a setter, so the single bit can be switched without building
		/// the whole int word.
		/// </summary>
		int iGetvAirPurge();
		int iSetvAirPurge(int value);
		bool bGetvAirPurge_Bit0_StartStopAirPurge();
		bool bSetvAirPurge_Bit0_StartStopAirPurge(bool value);

		int iGetvDrain();
		int iSetvDrain(int value);


		float fGetvSPT();
		float fSetvSPT(float fValue);

		float fGetvCurVPCPos();
		float fSetvCurVPCPos(float fValue);

		int iGetvMes();
		int iSetvMes(int value);

		float fGetvDistFeedVPC();
		float fSetvDistFeedVPC(float fValue);

		int iGetvCtrlPumpPresSrc();
		int iSetvCtrlPumpPresSrc(int value);

		int iGetvCtrlPumpPresVal();
		int iSetvCtrlPumpPresVal(int value);

		int iGetvPowProcess();
		int iGetvpPressurisation();

		float fGetvOpTimePmp();
		float fGetvOpTimeCompr();
		float fGetvOpTimeMachn();

		int iGetvADROnTime();
		int iSetvADROnTime(int value);

		int iGetvADROffTime();
		int iSetvADROffTime(int value);

		/// <summary>
		/// The six numbered mode pairs share one signature, so code that loops over them has to
		/// call each method by name. There is no indexed form.
		/// </summary>
		int iGetvFCCCntrMode1();
		int iSetvFCCCntrMode1(int value);

		int iGetvFCCCntrMode2();
		int iSetvFCCCntrMode2(int value);

		int iGetvFCCCntrMode3();
		int iSetvFCCCntrMode3(int value);

		int iGetvFCCCntrMode4();
		int iSetvFCCCntrMode4(int value);

		int iGetvFCCCntrMode5();
		int iSetvFCCCntrMode5(int value);

		int iGetvFCCCntrMode6();
		int iSetvFCCCntrMode6(int value);

		/// <summary>
		/// These flow values are read-only, while the numbered FlowSet values below can be both
		/// read and written.
		/// </summary>
		float fGetvFCCFlow1();
		float fGetvFCCFlow2();
		float fGetvFCCFlow3();
		float fGetvFCCFlow4();
		float fGetvFCCFlow5();
		float fGetvFCCFlow6();

		float fGetvFCCFlowSet1();
		float fSetvFCCFlowSet1(float fValue);

		float fGetvFCCFlowSet2();
		float fSetvFCCFlowSet2(float fValue);

		float fGetvFCCFlowSet3();
		float fSetvFCCFlowSet3(float fValue);

		float fGetvFCCFlowSet4();
		float fSetvFCCFlowSet4(float fValue);

		float fGetvFCCFlowSet5();
		float fSetvFCCFlowSet5(float fValue);

		float fGetvFCCFlowSet6();
		float fSetvFCCFlowSet6(float fValue);

		#endregion 

		#region Info and Connect

		/// <summary>
		/// Takes an integer and returns text. The interface does not link it to any particular
		/// getter.
		/// </summary>
		string sGetErrorMessage(int iValue);

		/// <summary>
		/// This getter sits with the connection members rather than the value accessors.
		/// </summary>
		int iGetvECS();

		/// <summary>
		/// Takes the address as a string and reports the outcome as a bool, so a failure shows up
		/// as a return value and not through the signature.
		/// </summary>
		bool bConnect(string IPaddress);
		/// <summary>
		/// Gives callers a separate way to check the connection state after bConnect.
		/// </summary>
		bool bConnected();
		/// <summary>
		/// PBInterface does not inherit IDisposable. A variable of this interface type therefore
		/// cannot be used in a using statement, and callers must call Dispose themselves.
		/// </summary>
		void Dispose();

		#endregion
	}
}
