using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
namespace SelriRex
{
	/// <summary>
	/// Client for one device over a single TCP socket. Every public accessor is a blocking
	/// request/response pair with no locking, so concurrent calls on one instance can read each
	/// other's replies. Scaled values use a fixed resolution per variable: a float is divided by
	/// the resolution and rounded before sending, and the raw reply is multiplied by it.
	/// </summary>
	public class PB: PBInterface,IDisposable
	{
		/// <summary>
		/// IP address of the Elbenor device
		/// </summary>
		private string m_IPAddress = "";
		/// <summary>
		/// CommandIDs for the PB Interface
		/// </summary>
		private enum PBCommandIDs
		{
			PB_vSP=0,
			PB_vTI=1,
			PB_vTR=2,
			PB_vpP=3,
			PB_vPow=4,
			PB_vError=5,
			PB_vWarn=6,
			PB_vTE=7,
			PB_vIntMove=8,
			PB_vExtMove=9,
			PB_vStatus1=10,
			PB_vBDPos=11,
			PB_vBDHeat=12,
			PB_vVHT=13,
			PB_vVNT=14,
			PB_vNiv=15,
			PB_vPV=16,
			PB_vUnused1=17,
			PB_vAutoPID=18,
			PB_vTmpMode=19,
			PB_vTmpActive=20,
			PB_vCompAuto=21,
			PB_vCircActive=22,
			PB_vKeyLock=23,
			PB_vCITM=24,
			PB_vCETM=25,
			PB_vICE=26,
			PB_vSNRL=27,
			PB_vSNRH=28,
			PB_vKpInt=29,
			PB_vTnInt=30,
			PB_vTvInt=31,
			PB_vKpJack=32,
			PB_vTnJack=33,
			PB_vTvJack=34,
			PB_vKpProc=35,
			PB_vTnProc=36,
			PB_vTvProc=37,
			PB_vnP=38,
			PB_vServiceT1=39,
			PB_vServiceT2=40,
			PB_vServiceT3=41,
			PB_vServiceT4=42,
			PB_vServiceT5=43,
			PB_vTKwin=44,
			PB_vpKw=45,
			PB_vPowCon=46,
			PB_vUnused2=47,
			PB_vMinSP=48,
			PB_vMaxSP=49,
			PB_vUnused_RDeflt=50,
			PB_vNivHi=51,
			PB_vNivLo=52,
			PB_vNivCont=53,
			PB_vUnused3=54,
			PB_vUnused4=55,
			PB_vSFVariable=56,
			PB_vSFAction=57,
			PB_vTProc=58,
			PB_vT0V=59,
			PB_vStatus2=60,
			PB_vDistFeed=61,
			PB_vpPin=62,
			PB_vBlDwn=63,
			PB_vWD1=64,
			PB_vWD2=65,
			PB_vSP2=66,
			PB_vPMAMode=67,
			PB_vPMA=68,
			PB_vUnused_PMHMode=69,
			PB_vUnused_PMH=70,
			PB_vUnused_FixCool=71,
			PB_vnPSet=72,
			PB_vpPSet=73,
			PB_vVPCMode=74,
			PB_vDesVPCPos=75,
			PB_vTKwOut=76,
			PB_vFluidFlow=77,
			PB_vFluidFlowSet=78,
			PB_vDeltaT=79,
			PB_vDeltaTAlarm=80,
			PB_vTIAlarmHi=81,
			PB_vTIAlarmLo=82,
			PB_vTEAlarmHi=83,
			PB_vTEAlarmLo=84,
			PB_vOTHeater=85,
			PB_vOTExpVessel=86,
			PB_vLimitMinOffset=87,
			PB_vProgramStart=88,
			PB_vRampDuration=89,
			PB_vRampStart=90,
			PB_vBlowDownPos=91,
			PB_vMaintenanceDays=92,
			PB_vFGasDays=93,
			PB_vServicePackage=94,
			PB_vProgramState=95,
			PB_vBoostActive=96,
			PB_vPMAMaster=97,
			PB_vpVPC=98,
			PB_vServiceT6=99,
			PB_vServiceT7=100,
			PB_vServicep1=101,
			PB_vServicep2=102,
			PB_vServicep3=103,
			PB_vServicep4=104,
			PB_vTFlowMode=105,
			PB_vTFlowVal=106,
			PB_vPumpCtrlMode=107,
			PB_vPoKoExtMode=108,
			PB_vPoKoState=109,
			PB_vPowHi=110,
			PB_vAirPurge=111,
			PB_vDrain=112,
			PB_vSPT=113,
			PB_vCurVPCPos=114,
			PB_vMes=115,
			PB_vDistFeedVPC=116,
			PB_vCtrlPumpPresSrc=117,
			PB_vCtrlPumpPresVal=118,
			PB_vPowProcess=119,
			PB_vpPressurisation=120,
			PB_vOpTimePmp=121,
			PB_vOpTimeCompr=122,
			PB_vOpTimeMachn=123,
			PB_vPackCnt=124,
			PB_vADROnTime=125,
			PB_vADROffTime=126,
			PB_vFCCCntrMode1 = 127,
			PB_vFCCCntrMode2 = 128,
			PB_vFCCCntrMode3 = 129,
			PB_vFCCCntrMode4 = 130,
			PB_vFCCCntrMode5 = 131,
			PB_vFCCCntrMode6 = 132,
			PB_vFCCFlow1 = 133,
			PB_vFCCFlow2 = 134,
			PB_vFCCFlow3 = 135,
			PB_vFCCFlow4 = 136,
			PB_vFCCFlow5 = 137,
			PB_vFCCFlow6 = 138,
			PB_vFCCFlowSet1 = 139,
			PB_vFCCFlowSet2 = 140,
			PB_vFCCFlowSet3 = 141,
			PB_vFCCFlowSet4 = 142,
			PB_vFCCFlowSet5 = 143,
			PB_vFCCFlowSet6 = 144,
			PB_vECS = 145
		}




		#region interface implementations

		#region Set point temperature

		/// <summary>
		/// vSP: Set point temperature (Resolution: 0.001)
		/// ONLY when Mode 1 <> Mode 2)
		/// Min: PB_vMinSP, Max: PB_vMaxSP
		/// </summary>
		/// <returns></returns>
		public float fGetvSP()
		{
			// For example, a raw reply of 25500 reads as 25.5.
			SendData((int)PBCommandIDs.PB_vSP, true);
			return ReceiveData((int)PBCommandIDs.PB_vSP)*0.001f;
					
		}

		/// <summary>
		/// vSP: Set point temperature (Resolution: 0.001)
		/// ONLY when Mode 1 <> Mode 2)
		/// Min: PB_vMinSP, Max: PB_vMaxSP
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvSP(float fValue)
		{
			// Dividing by 0.001 and rounding gives the raw integer. For example, 25.5f becomes
			// 25500 and -10.0f becomes -10000. Math.Round uses banker's rounding at exact halves.
			// Values above int range overflow in the cast. The return value is the device's echo,
			// not the requested value.
			SendData((int)PBCommandIDs.PB_vSP,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vSP)*0.001f;
		}
		#endregion

		#region Read internal temperature

		/// <summary>
		/// vTI: Read Bath Temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvTI()
		{
			SendData((int)PBCommandIDs.PB_vTI,true);
			return ReceiveData((int)PBCommandIDs.PB_vTI)*0.001f;
		}
		#endregion

		#region Read Return Temperature

		/// <summary>
		/// vTR: Read Return Temperature (Resolution: 0.001), FmPB: -40.000oC - +200,000oC
		/// </summary>
		/// <returns></returns>
		public float fGetvTR()
		{
			SendData((int)PBCommandIDs.PB_vTR,true);
			return ReceiveData((int)PBCommandIDs.PB_vTR)*0.001f;
		}
		#endregion

		#region Read pump pressure

		/// <summary>
		/// vpP: Pump pressure
		/// </summary>
		/// <returns></returns>
		public int iGetvpP()
		{
			SendData((int)PBCommandIDs.PB_vpP,true);
			return ReceiveData((int)PBCommandIDs.PB_vpP);
		}
		#endregion

		#region Read heating power

		/// <summary>
		/// vPow: Heating power (Resolution: 1), FmPB: 0W - 6000W
		/// </summary>
		/// <returns></returns>
		public int iGetvPow()
		{
			SendData((int)PBCommandIDs.PB_vPow,true);
			return ReceiveData((int)PBCommandIDs.PB_vPow);
		}
		#endregion

		#region Error and warning numbers
		/// <summary>
		/// vError:  Error number Min: 0, Max: 100
		/// </summary>
		/// <returns></returns>
		public int iGetvError()
		{
			SendData((int)PBCommandIDs.PB_vError,true);
			return ReceiveData((int)PBCommandIDs.PB_vError);		
		}

		/// <summary>
		/// vError:  Error number (Refer: 5.9.2 Error Numbers for PB)
		/// </summary>
		public int iSetvError(int value)
		{
			SendData((int)PBCommandIDs.PB_vError,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vError);		
		}



		/// <summary>
		/// vWarn: Warning number Min: 0, Max: 100
		/// </summary>
		/// <returns></returns>
		public int iGetvWarn()
		{
			SendData((int)PBCommandIDs.PB_vWarn,true);
			return ReceiveData((int)PBCommandIDs.PB_vWarn);
		}

		/// <summary>
		/// vWarn: Warning number (Refer: 5.9.2 Error Numbers for PB)
		/// </summary>
		public int iSetvWarn(int value)
		{
			SendData((int)PBCommandIDs.PB_vWarn,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vWarn);
		}


		#endregion


		#region Read Set Temperature

		/// <summary>
		/// vTE: Set Point Temperature Plus Offset When Movement Active; (Resolution: 0.001)
		/// FmPB: -273.150oC - 400.000oC
		/// </summary>
		/// <returns></returns>
		public float fGetvTE()
		{
			SendData((int)PBCommandIDs.PB_vTE,true);
			return ReceiveData((int)PBCommandIDs.PB_vTE)*0.001f;
		}
		#endregion

		#region Movement offset

		/// <summary>
		/// vIntMove: Internal movement offset (Resolution: 0.001)
		/// Min: -100.000oC, Max: 100.000oC
		/// </summary>
		/// <returns></returns>
		public float fGetvIntMove()
		{
			SendData((int)PBCommandIDs.PB_vIntMove,true);
			return ReceiveData((int)PBCommandIDs.PB_vIntMove)*0.001f;
		}

		/// <summary>
		/// vIntMove: Internal movement offset (Resolution: 0.001)
		/// Min: -100.000oC, Max: 100.000oC
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvIntMove(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vIntMove,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vIntMove)*0.001f;
		}


		/// <summary>
		/// vExtMove: External movement offset (Resolution: 0.001)
		/// Min: -100.000oC, Max: 100.000oC
		/// </summary>
		/// <returns></returns>
		public float fGetvExtMove()
		{
			SendData((int)PBCommandIDs.PB_vExtMove,true);
			return ReceiveData((int)PBCommandIDs.PB_vExtMove)*0.001f;
		}

		/// <summary>
		/// vExtMove: External movement offset (Resolution: 0.001)
		/// Min: -100.000oC, Max: 100.000oC
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvExtMove(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vExtMove,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vExtMove)*0.001f;
		}

		#endregion

		#region Read machine status

		/// <summary>
		/// vStatus1.  (Refer: 5.12.7 Procedure When There Is A Problem)
		/// </summary>
		/// <returns></returns>
		public int iGetvStatus1()
		{
			SendData((int)PBCommandIDs.PB_vStatus1,true);
			return ReceiveData((int)PBCommandIDs.PB_vStatus1);
		}

		/// <summary>
		/// vStatus : Bit 0  Temperature Control On
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit0_TemperatureControlOn()
		{
			// Each status getter issues its own request, so reading several bits through separate
			// calls can mix different snapshots. To test several flags at once, read iGetvStatus1
			// once and mask the result.
			return ((iGetvStatus1() & 0x1)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 1 Circulation
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit1_Circulation()
		{
			return ((iGetvStatus1() & 0x2)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 2 Compressor On
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit2_CompressorOn()
		{
			return ((iGetvStatus1() & 0x4)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 3 Temperature Control Mode
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit3_TemperatureControlMode()
		{
			return ((iGetvStatus1() & 0x8)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 4 Pump On
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit4_PumpOn()
		{
			return ((iGetvStatus1() & 0x10)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 5 Cooling Power Available
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit5_CoolingPowerAvailable()
		{
			return ((iGetvStatus1() & 0x20)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 6 KeyLock
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit6_KeyLock()
		{
			return ((iGetvStatus1() & 0x40)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 7 PIDParameterMode
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit7_PIDParameterMode()
		{
			return ((iGetvStatus1() & 0x80)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 8 Error
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit8_Error()
		{
			return ((iGetvStatus1() & 0x100)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 9 Warning
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit9_Warning()
		{
			return ((iGetvStatus1() & 0x200)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 10 Internal Movement Active
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit10_IntMoveActive()
		{
			return ((iGetvStatus1() & 0x400)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 11 External Movement Active
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit11_ExtMoveActive()
		{
			return ((iGetvStatus1() & 0x800)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 12 DVE Upgrade
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit12_DVEgrade()
		{
			return ((iGetvStatus1() & 0x1000)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 14 Restart
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit14_Restart()
		{
			return ((iGetvStatus1() & 0x4000)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 15 Freeze Protection
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus1_Bit15_FreezeProtectionActive()
		{
			return ((iGetvStatus1() & 0x8000)==0?false:true); 
		}
		#endregion

		#region Read/set calibration offset

		/// <summary>
		/// vBDPos: Calibration: Offset (Resolution: 1)
		/// Min: 1000, Max: 9999
		/// </summary>
		/// <returns></returns>
		public int iGetvBDPos()
		{
			SendData((int)PBCommandIDs.PB_vBDPos,true);
			return ReceiveData((int)PBCommandIDs.PB_vBDPos);

		}

		/// <summary>
		/// vBDPos: Calibration: Offset (Resolution: 1)
		/// Min: 1000, Max: 9999
		/// </summary>
		/// <param name="value"></param>
		public int iSetvBDPos(int value)
		{
			SendData((int)PBCommandIDs.PB_vBDPos,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vBDPos);
		}
		#endregion

		#region Read/set heating capacity


		/// <summary>
		/// vBDHeat: Calibration: Heating capacity (Resolution: 1)
		/// Min: 1000, Max: 9999
		/// </summary>
		/// <returns></returns>
		public int iGetvBDHeat()
		{
			SendData((int)PBCommandIDs.PB_vBDHeat,true);
			return ReceiveData((int)PBCommandIDs.PB_vBDHeat);
		}

		/// <summary>
		/// vBDHeat: Calibration: Heating capacity (Resolution: 1)
		/// Min: 1000, Max: 9999
		/// </summary>
		/// <param name="value"></param>
		public int iSetvBDHeat(int value)
		{
			SendData((int)PBCommandIDs.PB_vBDHeat,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vBDHeat);
		}
		#endregion

		#region Read fluid level
		
		/// <summary>
		/// vNiv: Fluid Level % (Resolution: 0.1)
		/// FmPB "-8.0 cm - 12.0 cm"
		/// </summary>
		/// <returns></returns>
		public float fGetvNiv()
		{
			SendData((int)PBCommandIDs.PB_vNiv,true);
			return ReceiveData((int)PBCommandIDs.PB_vNiv)*0.1f;
		}

		#endregion

		#region Select pre-defined PID Parametersets

		/// <summary>
		/// vAutoPID: Use Pre-Defined PID Parametersets
		/// 0: None, 1: T1, 2: T2, 3: T3, 4: T4,
		/// 5: T5, 6: T6, 7: T7, 8: T8, 9: T9, 
		/// 10: Aether, 11: Minichiller-ThermoChiller-TC100E, 12: VEttemp 
		/// </summary>
		/// <returns></returns>
		public int iGetvAutoPID()
		{
			SendData((int)PBCommandIDs.PB_vAutoPID,true);
			return ReceiveData((int)PBCommandIDs.PB_vAutoPID);
		}

		/// <summary>
		/// vAutoPID: Use Pre-Defined PID Parametersets
		/// 0: None, 1: T1, 2: T2, 3: T3, 4: T4,
		/// 5: T5, 6: T6, 7: T7, 8: T8, 9: T9, 
		/// 10: Aether, 11: Minichiller-ThermoChiller-TC100E, 12: VEttemp 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvAutoPID(int value)			
		{
			SendData((int)PBCommandIDs.PB_vAutoPID,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vAutoPID);
		}


		#endregion

		#region Temperature control mode

		/// <summary>
		/// vTmpMode: Temperature control Mode
		/// 0: Internal Control, 1: Return Control, 2: Process Control
		/// </summary>
		/// <returns></returns>
		public int iGetvTmpMode()
		{
			SendData((int)PBCommandIDs.PB_vTmpMode,true);
			return ReceiveData((int)PBCommandIDs.PB_vTmpMode);
		}

		/// <summary>
		/// vTmpMode: Temperature control Mode
		/// 0: Internal Control, 1: Return Control, 2: Process Control
		/// </summary>
		/// <param name="value"></param>
		public int iSetvTmpMode(int value)
		{
			SendData((int)PBCommandIDs.PB_vTmpMode,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vTmpMode);
		}
		#endregion

		#region Temperature control
		
		/// <summary>
		/// vTmpActive/iGetvTmpActive: Activate temperature control
		/// 0: Inactive, 1: Active
		/// </summary>
		/// <returns></returns>		
		public int iGetvTmpActive()
		{
			SendData((int)PBCommandIDs.PB_vTmpActive,true);
			return ReceiveData((int)PBCommandIDs.PB_vTmpActive);
		}

		/// <summary>
		///  vTmpActive/iGetvTmpActive: Activate temperature control
		/// 0: Inactive, 1: Active
		/// </summary>
		/// <param name="value"></param>		
		public int iSetvTmpActive(int value)			
		{
			SendData((int)PBCommandIDs.PB_vTmpActive,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vTmpActive);
		}
		#endregion

		#region Compressor cooling

		/// <summary>
		/// vCompAuto: Compressor cooling
		/// </summary>
		/// <returns></returns>
		public int iGetvCompAuto()
		{
			SendData((int)PBCommandIDs.PB_vCompAuto,true);
			return ReceiveData((int)PBCommandIDs.PB_vCompAuto);
		}

		/// <summary>
		/// vCompAuto: Compressor cooling
		/// </summary>
		/// <param name="value"></param>
		public int iSetvCompAuto(int value)
		{
			SendData((int)PBCommandIDs.PB_vCompAuto,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vCompAuto);
		}
		#endregion

		#region Set Circulation

		/// <summary>
		/// vCircActive: Activate circulation
		/// </summary>
		/// <returns></returns>
		public int iGetvCircActive()
		{
			SendData((int)PBCommandIDs.PB_vCircActive,true);
			return ReceiveData((int)PBCommandIDs.PB_vCircActive);
		}

		/// <summary>
		/// vCircActive: Activate circulation
		/// </summary>
		/// <param name="value"></param>
		public int iSetvCircActive(int value)
		{
			SendData((int)PBCommandIDs.PB_vCircActive,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vCircActive);
		}
		#endregion

		#region Key lock

		/// <summary>
		/// vKeyLock: Key lock
		/// 
		/// </summary>
		/// <returns></returns>
		public int iGetvKeyLock()
		{
			SendData((int)PBCommandIDs.PB_vKeyLock,true);
			return ReceiveData((int)PBCommandIDs.PB_vKeyLock);
		}
		
		/// <summary>
		/// vKeyLock: Key lock
		/// 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvKeyLock(int value)
		{
			SendData((int)PBCommandIDs.PB_vKeyLock,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vKeyLock);
		}

		/// <summary>
		/// vKeyLock Bit 0: Lock 
		/// </summary>
		/// <returns></returns>
		public bool bGetvKeyLock_Bit0_Lock()
		{
			return ((iGetvKeyLock() & 0x01)==0?false:true);
		}

		/// <summary>
		/// vKeyLock Bit 0: Lock 
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvKeyLock_Bit0_Lock(bool value)
		{
			// Read-modify-write: the current word is fetched, one bit changed, and the whole word
			// written back, so the other bits keep the value just read. The two requests are not
			// atomic, so a change made on the device in between is overwritten. The return value
			// is the bit as echoed by the device.
			int lTemp = iGetvKeyLock();

			if (value)
				lTemp = lTemp | 0x01;
			else
				lTemp = lTemp & ~0x01;

			return ((iSetvKeyLock(lTemp)  & 0x01)==0?false:true);
		}

		/// <summary>
		/// vKeyLock Bit 1: Watchdog behaviour 
		/// </summary>
		/// <returns></returns>
		public bool bGetvKeyLock_Bit1_WatchdogBehavior()
		{
			return ((iGetvKeyLock() & 0x02)==0?false:true);
		}

		/// <summary>
		/// vKeyLock Bit 1: Watchdog behaviour 
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvKeyLock_Bit1_WatchdogBehavior(bool value)
		{
			int lTemp = iGetvKeyLock();

			if (value)
				lTemp = lTemp | 0x02;
			else
				lTemp = lTemp & ~0x02;
			
			return ((iSetvKeyLock(lTemp)  & 0x02)==0?false:true);
		}

		#endregion

		#region CITM

		/// <summary>
		/// vCITM: CIT Mode
		/// Bit 0: CIT Mode Active
		/// Bit 1: Watchdog Behaviour
		/// </summary>
		/// <returns></returns>
		public int iGetvCITM()
		{
			SendData((int)PBCommandIDs.PB_vCITM,true);
			return ReceiveData((int)PBCommandIDs.PB_vCITM);
		}

		/// <summary>
		/// vCITM: CIT Mode
		/// Bit 0: CIT Mode Active
		/// Bit 1: Watchdog Behaviour
		/// </summary>
		/// <param name="value"></param>
		public int iSetvCITM(int value)
		{
			SendData((int)PBCommandIDs.PB_vCITM,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vCITM);
		}

		/// <summary>
		/// vCITM Bit 0: Current Control Mode Active
		/// </summary>
		/// <returns></returns>
		public bool bGetvCITM_Bit0_ModeActive()
		{
			return ((iGetvCITM() & 0x1)== 0?false:true);
		}

		/// <summary>
		/// vCITM Bit 0: Current Control Mode Active
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvCITM_Bit0_ModeActive(bool value)
		{
			int lTemp = iGetvCITM();

			if (value)
				lTemp = lTemp | 0x01;
			else
				lTemp = lTemp & ~0x01;

			return ((iSetvCITM(lTemp) & 0x1)== 0?false:true); 
		}

		/// <summary>
		/// vCITM Bit 1: Watchdog Behaviour
		/// </summary>
		/// <returns></returns>
		public bool bGetvCITM_Bit1_WatchdogBehavior()
		{
			return ((iGetvCITM() & 0x2)== 0?false:true);
		}

		/// <summary>
		/// vCITM Bit 1: Watchdog Behaviour
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvCITM_Bit1_WatchdogBehavior(bool value)
		{
			int lTemp = iGetvCITM();

			if (value)
				lTemp = lTemp | 0x02;
			else
				lTemp = lTemp & ~0x02;

			return ((iSetvCITM(lTemp) & 0x2)== 0?false:true);
		}
		#endregion

		#region Mode of Cooling Energy Adaptation - CEATM

		/// <summary>
		/// vCETM: CEA Mode
		/// Bit 0: CEA Mode Active
		/// Bit 1: Watchdog Behavior
		/// </summary>
		/// <returns></returns>
		public int iGetvCETM()
		{
			SendData((int)PBCommandIDs.PB_vCETM,true);
			return ReceiveData((int)PBCommandIDs.PB_vCETM);
		}

		/// <summary>
		/// vCETM: CEA Mode
		/// Bit 0: CEA Mode Active
		/// Bit 1: Watchdog Behavior
		/// </summary>
		/// <param name="value"></param>
		public int iSetvCETM(int value)
		{
			SendData((int)PBCommandIDs.PB_vCETM,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vCETM);
		}

		/// <summary>
		/// vCETM Bit 0: CEA Mode Active
		/// </summary>
		/// <returns></returns>
		public bool bGetvCETM_Bit0_ModeActive()
		{
			return ((iGetvCETM() & 0x1)== 0?false:true);
		}

		/// <summary>
		/// vCETM Bit 0: CEA Mode Active
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvCETM_Bit0_ModeActive(bool value)
		{
			int lTemp = iGetvCETM();

			if (value)
				lTemp = lTemp | 0x01;
			else
				lTemp = lTemp & ~0x01;


			return ((iSetvCETM(lTemp) & 0x1)== 0?false:true);

		}

		/// <summary>
		/// vCETM Bit 1: Watchdog Behaviour
		/// </summary>
		/// <returns></returns>
		public bool bGetvCETM_Bit1_WatchdogBehavior()
		{
			return ((iGetvCETM() & 0x2)== 0?false:true);
		}

		/// <summary>
		/// vCETM Bit 1: Watchdog Behaviour
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvCETM_Bit1_WatchdogBehavior(bool value)
		{

			int lTemp = iGetvCETM();

			if (value)
				lTemp = lTemp | 0x02;
			else
				lTemp = lTemp & ~0x02;

			return ((iSetvCETM(lTemp) & 0x2)== 0?false:true);

		}
		#endregion

		#region Current Control Internal Set Point - ICE

		/// <summary>
		/// vICE: Current Control Int Sp (Resolution: 1), Min: 0(0.0A), Max: 160(16.0A)
		/// </summary>
		/// <returns></returns>
		public int iGetvICE()
		{
			SendData((int)PBCommandIDs.PB_vICE,true);
			return ReceiveData((int)PBCommandIDs.PB_vICE);
		}

		/// <summary>
		/// vICE: Current Control Int Sp (Resolution: 1), Min: 0(0.0A), Max: 160(16.0A)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvICE(int value)
		{
			SendData((int)PBCommandIDs.PB_vICE,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vICE);
		}
		#endregion

		#region Read fill level (low Sensor)

		/// <summary>
		/// vSNR: Current State of Low Fill Level Sensor
		/// 0: Filling State Ok
		/// 1: Filling State Low, not Safety Relevant
		/// 2: Filling Stat Low, Safety Relevant
		/// </summary>
		/// <returns></returns>
		public int iGetvSNR()
		{
			// Only the low sensor register is read here; vSNRH has no accessor.
			SendData((int)PBCommandIDs.PB_vSNRL,true);
			return ReceiveData((int)PBCommandIDs.PB_vSNRL);
		}
		#endregion

		#region Internal PID controller

		#region internal proportional band

		/// <summary>
		/// vKpInt: Integral Gain (Internal PID Controller)
		/// Resolution: 1, Min: 0, Max: 99 
		/// </summary>
		/// <returns></returns>
		public int iGetvKpInt()
		{
			SendData((int)PBCommandIDs.PB_vKpInt,true);
			return ReceiveData((int)PBCommandIDs.PB_vKpInt);
		}

		/// <summary>
		/// vKpInt: Integral Gain (Internal PID Controller)
		/// Resolution: 1, Min: 0, Max: 99 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvKpInt(int value)
		{
			SendData((int)PBCommandIDs.PB_vKpInt,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vKpInt);
		}
		#endregion

		#region Internal PID Controller
		/// <summary>
		/// vTnInt: Internal PID controller Reset Time (Resolution: 0.1), Unit: s, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public float fGetvTnInt()
		{
			SendData((int)PBCommandIDs.PB_vTnInt,true);
			return ReceiveData((int)PBCommandIDs.PB_vTnInt)*0.1f;
		}

		/// <summary>
		/// vTnInt: Internal PID controller Reset Time (Resolution: 0.1), Unit: s, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvTnInt(float fValue)
		{
			// For example, 12.3 seconds is sent as 123, and a reply of 123 comes back as 12.3.
			SendData((int)PBCommandIDs.PB_vTnInt,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vTnInt)*0.1f;
		}


		#endregion

		#region internal PID Control
		/// <summary>
		/// vTvInt: Internal PID controller Derivative Time (Resolution: 0.1), Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public float fGetvTvInt()
		{
			SendData((int)PBCommandIDs.PB_vTvInt,true);
			return ReceiveData((int)PBCommandIDs.PB_vTvInt)*0.1f;
		}

		/// <summary>
		/// vTvInt: Internal PID controller Derivative Time (Resolution: 0.1), Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvTvInt(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTvInt,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vTvInt)*0.1f;
		}

		#endregion

		#endregion

		#region Jacket PID Controller

		/// <summary>
		/// vKpJack: Jacket PID controller Proportional Time (Resolution: 0.1), Unit: K, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public int iGetvKpJack()
		{
			// No scaling is applied here, so the raw register value is returned even though the
			// summary gives a resolution of 0.1.
			SendData((int)PBCommandIDs.PB_vKpJack,true);
			return ReceiveData((int)PBCommandIDs.PB_vKpJack);
		}

		/// <summary>
		/// vKpJack: Jacket PID controller Proportional Time (Resolution: 0.1), Unit: K, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvKpJack(int value)
		{
			SendData((int)PBCommandIDs.PB_vKpJack,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vKpJack);
		}


		/// <summary>
		/// vTnJack: Jacket PID controller Reset Time (Resolution: 0.1), Unit: s, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public float fGetvTnJack()
		{
			SendData((int)PBCommandIDs.PB_vTnJack,true);
			return ReceiveData((int)PBCommandIDs.PB_vTnJack)*0.1f;
		}

		/// <summary>
		/// vTnJack: Jacket PID controller Reset Time (Resolution: 0.1), Unit: s, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvTnJack(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTnJack,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vTnJack)*0.1f;
		}

		/// <summary>
		/// vTvJack: Jacket PID controller Derivative Time (Resolution: 0.1), Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public float fGetvTvJack()
		{
			SendData((int)PBCommandIDs.PB_vTvJack,true);
			return ReceiveData((int)PBCommandIDs.PB_vTvJack)*0.1f;
		}

		/// <summary>
		/// vTvJack: Jacket PID controller Derivative Time (Resolution: 0.1), Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvTvJack(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTvJack,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vTvJack)*0.1f;
		}
		#endregion

		#region Process PID Controller

		#region proportional band

		/// <summary>
		/// vKpProc: Process PID controller Proportional Time (Resolution: 0.01), Unit: K, Min: 0.00, Max: 250.00 
		/// </summary>
		/// <returns></returns>
		public float fGetvKpProc()
		{
			SendData((int)PBCommandIDs.PB_vKpProc,true);
			return ReceiveData((int)PBCommandIDs.PB_vKpProc)*0.01f;
		}

		/// <summary>
		/// vKpProc: Process PID controller Proportional Time (Resolution: 0.01), Unit: K, Min: 0.00, Max: 250.00 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvKpProc(float fValue)
		{
			// Resolution 0.01: for example, 2.5 K is sent as 250.
			SendData((int)PBCommandIDs.PB_vKpProc,(int)Math.Round(fValue/0.01),true);
			return ReceiveData((int)PBCommandIDs.PB_vKpProc)*0.01f;
		}



		#endregion

		#region process PID controller

		/// <summary>
		/// vTnProc: Process PID controller Reset Time (Resolution: 0.1), Unit: s, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public float fGetvTnProc()
		{
			SendData((int)PBCommandIDs.PB_vTnProc,true);
			return ReceiveData((int)PBCommandIDs.PB_vTnProc)*0.1f;
		}

		/// <summary>
		/// vTnProc: Process PID controller Reset Time (Resolution: 0.1), Unit: s, Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvTnProc(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTnProc,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vTnProc)*0.1f;
		}
		#endregion

		#region process PID controller
		/// <summary>
		/// vTvProc: Process PID controller Derivative Time (Resolution: 0.1), Min: 0.0, Max: 999.9 
		/// </summary>
		/// <returns></returns>
		public float fGetvTvProc()
		{
			SendData((int)PBCommandIDs.PB_vTvProc,true);
			return ReceiveData((int)PBCommandIDs.PB_vTvProc)*0.1f;
		}

		/// <summary>
		/// vTvProc: Process PID controller Derivative Time (Resolution: 0.1), Min: 0.0, Max: 999.9 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvTvProc(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTvProc,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vTvProc)*0.1f;
		}



		#endregion

		#endregion

		#region Read Pump level

		/// <summary>
		/// vnP: Current Pump level
		/// </summary>
		/// <returns></returns>
		public int iGetvnP()
		{
			SendData((int)PBCommandIDs.PB_vnP,true);
			return ReceiveData((int)PBCommandIDs.PB_vnP);
		}
		#endregion

		#region Read Cooling Water Temperature
		/// <summary>
		/// vTKwin: Cooling water temperature (Resolution: 0.001), Min: -10.000C, Max: 70.000C
		/// </summary>
		/// <returns></returns>		
		public float fGetvTKwin()
		{
			SendData((int)PBCommandIDs.PB_vTKwin,true);
			return ReceiveData((int)PBCommandIDs.PB_vTKwin)*0.001f;
		}


		#endregion

		#region Pressurisation pump production level

		/// <summary>
		/// vpKw: Pressurisation pump production level
		/// </summary>
		/// <returns></returns>
		public int iGetvpKw()
		{
			SendData((int)PBCommandIDs.PB_vpKw,true);
			return ReceiveData((int)PBCommandIDs.PB_vpKw);
		}
		#endregion

		#region Set device network and current control

		/// <summary>
		/// vPowCon: Power Control
		/// </summary>
		/// <returns></returns>
		public int iGetvPowCon()
		{
			SendData((int)PBCommandIDs.PB_vPowCon,true);
			return ReceiveData((int)PBCommandIDs.PB_vPowCon);
		}

		/// <summary>
		/// vPowCon: Power Control
		/// </summary>
		/// <param name="value"></param>
		public int iSetvPowCon(int value)
		{
			SendData((int)PBCommandIDs.PB_vPowCon,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vPowCon);
		}

		/// <summary>
		/// Control Electronics Bit0..2: Voltage (FmPB only)
		/// 0: 220V, 1: 230V, 2: 240V
		/// </summary>
		/// <returns></returns>
		public int iGetvPowCon_Bit0to2_Voltage()
		{
			// The voltage code occupies bits 0..2; a raw word of 0x0201 gives code 1.
			return (iGetvPowCon() & 0x07); // bit 0..2
		}

		/// <summary>
		/// Control Electronics Bit0..2: Voltage (FmPB only)
		/// 0: 220V, 1: 230V, 2: 240V
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvPowCon_Bit0to2_Voltage(int value)
		{
			// The input is masked to three bits first, so 9 is written as 1 and cannot spill into
			// bit 3 and above.
			value  = value & 0x07;

			int lTemp = iGetvPowCon();
			lTemp = lTemp & ~0x07;
			lTemp = lTemp | value;

			return (iSetvPowCon(lTemp)  & 0x07); // bit 0..2

		}

		/// <summary> /// 
		/// Control Electronics Bit8..9: Maximum Current
		/// 0: 8 A, 1: 10 A, 2: 12 A 
		/// (depends on voltage)
		/// </summary>
		/// <returns></returns>
		public int iGetvPowCon_Bit8to9_MaximumCurrent()
		{
			// For example, a raw word of 0x0201 gives a current code of 2.
			return (iGetvPowCon() & 0x300)>>8; //bit 8..9
		}

		/// <summary> ///  
		/// Control Electronics Bit8..9: Maximum Current
		/// 0: 8 A, 1: 10 A, 2: 12 A 
		/// (depends on voltage)
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvPowCon_Bit8to9_MaximumCurrent(int value)
		{
			// The code is shifted into bits 8..9 and masked, so only the low two bits of the input
			// survive. For example, 2 becomes 0x200, while 5 becomes 0x100.
			value <<= 8;
			value =  value & 0x300; // 00000011 00000000
			int lTemp = iGetvPowCon();
			lTemp = lTemp & ~0x300;

			return ((iSetvPowCon(lTemp | value)  & 0x300)>>8); //bit 8..9
		}

		#endregion

		#region Set point minimum/maximum

		#region Minimum Set Point

		/// <summary>
		/// vMinSP: Lower Sp Limit (Resolution: 0.001), Unit: oC, Min: -40.000oC, Max: 20.000oC 
		/// </summary>
		/// <returns></returns>
		public float fGetvMinSP()
		{
			SendData((int)PBCommandIDs.PB_vMinSP,true);
			return ReceiveData((int)PBCommandIDs.PB_vMinSP)*0.001f;
		}

		/// <summary>
		/// vMinSP: Lower Sp Limit (Resolution: 0.001), Unit: oC, Min: -40.000oC, Max: 20.000oC 
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvMinSP(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vMinSP,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vMinSP)*0.001f;
		}



		#endregion

		#region Maximum Set Point

		/// <summary>
		/// vMaxSP: Upper Sp Limit (Resolution: 0.001), Unit: oC, Min: -35.000oC, Max: 200.000oC
		/// </summary>
		/// <returns></returns>
		public float fGetvMaxSP()
		{
			SendData((int)PBCommandIDs.PB_vMaxSP,true);
			return ReceiveData((int)PBCommandIDs.PB_vMaxSP)*0.001f;
		}

		/// <summary>
		/// vMaxSP: Upper Sp Limit (Resolution: 0.001), Unit: oC, Min: -35.000oC, Max: 200.000oC
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvMaxSP(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vMaxSP,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vMaxSP)*0.001f;
		}

		#endregion

		#endregion

		#region Set level high/low limit

		/// <summary>
		/// vNivHi: Level limit high Resolution: 0.1), Min: -80, Max: 120
		/// </summary>
		/// <returns></returns>
		public float fGetvNivHi()
		{
			SendData((int)PBCommandIDs.PB_vNivHi,true);
			return ReceiveData((int)PBCommandIDs.PB_vNivHi)*0.1f;
		}

		/// <summary>
		/// vNivHi: Level limit high Resolution: 0.1), Min: -80, Max: 120
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvNivHi(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vNivHi,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vNivHi)*0.1f;
		}


		/// <summary>
		/// vNivLo: Level limit low Resolution: 0.1), Min: -80, Max: 120
		/// </summary>
		/// <returns></returns>
		public float fGetvNivLo()
		{
			SendData((int)PBCommandIDs.PB_vNivLo,true);
			return ReceiveData((int)PBCommandIDs.PB_vNivLo)*0.1f;
		}

		/// <summary>
		/// vNivLo: Level limit low Resolution: 0.1), Min: -80, Max: 120
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvNivLo(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vNivLo,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vNivLo)*0.1f;
		}
		#endregion

		#region Opperate level controller

		/// <summary>
		/// vNivCont: Level controller
		/// Bit 0: Underlevel closer
		/// Bit 1: Overlevel closer
		/// </summary>
		/// <returns></returns>
		public int iGetvNivCont()
		{
			SendData((int)PBCommandIDs.PB_vNivCont,true);
			return ReceiveData((int)PBCommandIDs.PB_vNivCont);
		}

		/// <summary>
		/// vNivCont: Level controller
		/// Bit 0: Underlevel closer
		/// Bit 1: Overlevel closer
		/// </summary>
		/// <param name="value"></param>
		public int iSetvNivCont(int value)
		{
			SendData((int)PBCommandIDs.PB_vNivCont,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vNivCont);
		}

		/// <summary>
		/// vNivCont Bit 0: Underlevel closer
		/// </summary>
		/// <returns></returns>
		public bool bGetvNivCont_Bit0_UnderLevelCloser()
		{
			return ((iGetvNivCont() & 0x01)==0?false:true);
		}

		/// <summary>
		/// vNivCont Bit 0: Underlevel closer
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool bSetvNivCont_Bit0_UnderLevelCloser(bool value)
		{
			
			int lTemp = iGetvNivCont();

			if (value)
				lTemp = lTemp | 0x01;
			else
				lTemp = lTemp & ~0x01;

			return ((iSetvNivCont(lTemp) & 0x01)==0?false:true);
		}


		/// <summary>
		/// vNivCont Bit 1: Overlevel closer
		/// </summary>
		/// <returns></returns>
		public bool bGetvNivCont_Bit1_OverLevelCloser()
		{
			return ((iGetvNivCont() & 0x02)==0?false:true);
		}

		/// <summary>
		/// vNivCont Bit 1: Overlevel closer
		/// </summary>
		/// <param name="value"></param>
		public bool bSetvNivCont_Bit1_OverLevelCloser(bool value)
		{
			int lTemp = iGetvNivCont();

			if (value)
				lTemp = lTemp | 0x02;
			else
				lTemp = lTemp & ~0x02;

			return ((iSetvNivCont(lTemp) & 0x02)==0?false:true); 

		}
		#endregion

 
		#region Read Temperature through PT1000 sensor

		/// <summary>
		/// vTProc: Temperature through PT1000 sensor (Resolution: 0.001), Unit: oC
		/// </summary>
		/// <returns></returns>
		public float fGetvTProc()
		{
			SendData((int)PBCommandIDs.PB_vTProc,true);
			return ReceiveData((int)PBCommandIDs.PB_vTProc)*0.001f;
		}
		#endregion

		#region Read machine status

		/// <summary>
		/// vStatus2: Machine State
		/// </summary>
		/// <returns></returns>
		public int iGetvStatus2()
		{
			SendData((int)PBCommandIDs.PB_vStatus2,true);
			return ReceiveData((int)PBCommandIDs.PB_vStatus2);
		}

		/// <summary>
		/// vStatus : Bit 0  Current Controller
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit0_CurrentController()
		{
			return ((iGetvStatus2() & 0x1)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 1 to 4 Cooling Controller, FmPB bit1 is always 0
		/// </summary>
		/// <returns></returns>
		public int iGetvStatus2_Bit1to4_CoolingController()
		{
			// Bits 1..4 are shifted down to give 0..15. For example, a raw value of 0x0A gives 5.
			return ((iGetvStatus2() & 0x1e)>>1); 
		}

		/// <summary>
		/// vStatus : Bit 5 Drip fTray Full
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit5_DripTrayFull()
		{
			return ((iGetvStatus2() & 0x20)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 6 VPC reference OK
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit6_VPCReferenceOK()
		{
			return ((iGetvStatus2() & 0x40)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 7 Air purge active
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit7_AirPurgeActive()
		{
			return ((iGetvStatus2() & 0x80)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 8 Air Purge Finished
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit8_AirPurgeFinished()
		{
			return ((iGetvStatus2() & 0x100)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 9 Air Purge Feedback
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit9_AirPurgeFeedback()
		{
			return ((iGetvStatus2() & 0x200)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 10 Pump reservoir tight? / Pump test successful
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit10_PumpTestSuccessful()
		{
			return ((iGetvStatus2() & 0x400)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 11 Pump Filling valve feedback present
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit11_PumpFillingValveFeedbackPresent()
		{
			return ((iGetvStatus2() & 0x800)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 12 Pump Filling valve open
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit12_PumpFillingValveOpen()
		{
			return ((iGetvStatus2() & 0x1000)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 13 Pressurization application
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit13_PressurisationApplication()
		{
			return ((iGetvStatus2() & 0x2000)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 14 Compressor start request possible
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit14_CompressorStartPossible()
		{
			return ((iGetvStatus2() & 0x4000)==0?false:true); 
		}

		/// <summary>
		/// vStatus : Bit 15  Compressor for staring with minimum runtime okay
		/// </summary>
		/// <returns></returns>
		public bool bGetvStatus2_Bit15_CompressorMinimumRuntimeOK()
		{
			return ((iGetvStatus2() & 0x8000)==0?false:true); 
		}


		#endregion

		#region Read/set distributed feed pump
		/// <summary>
		/// vDistFeed: Distributed Setting: Auto Cooling Feed function
		/// 
		/// (0: Setting: ON, 1: Setting: OFF, 
		/// 2: Setting: Standby: Activated, 
		/// 3: Setting: Standby: Deactivated, 
		/// FmPB: 4: Setting: Installation, 
		/// 5: Setting: Local Mode, 
		/// 6: Setting: Ok)
		/// </summary>
		/// <returns></returns>
		public int iGetvDistFeed()
		{
			SendData((int)PBCommandIDs.PB_vDistFeed,true);
			return ReceiveData((int)PBCommandIDs.PB_vDistFeed);
		}

		/// <summary>
		/// vDistFeed: Distributed Setting: Auto Cooling Feed function
		/// 
		/// (0: Setting: ON, 1: Setting: OFF, 
		/// 2: Setting: Standby: Activated, 
		/// 3: Setting: Standby: Deactivated, 
		/// FmPB: 4: Setting: Installation, 
		/// 5: Setting: Local Mode, 
		/// 6: Setting: Ok)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvDistFeed(int value)
		{
			SendData((int)PBCommandIDs.PB_vDistFeed,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vDistFeed);
		}
		#endregion

		#region Read In Pressure Value

		/// <summary>
		/// vpPin: Process Control: In Pressure Value
		/// </summary>
		/// <returns></returns>
		public int iGetvpPin()
		{
			SendData((int)PBCommandIDs.PB_vpPin,true);
			return ReceiveData((int)PBCommandIDs.PB_vpPin);
		}
		#endregion

		#region Set Blow down conditions

		/// <summary>
		/// vBlDwn: Blow down conditions
		/// Bit 0: Compressed air exists; Can't be set
		/// Bit 1: No heater overtemperature; Can't be set
		/// Bit 2: Standby mode; Can't be set
		/// Bit 3: Temperature ok; Can't be set
		/// Bit 4: Bath reservoir overpressure; Can't be set
		/// Bit 5: Valve position ok; Can't be set
		/// Bit 8: Blow down active
		/// Bit 9: Hold bath level during Blow down
		/// </summary>
		/// <returns></returns>
		public int iGetvBlDwn()
		{
			SendData((int)PBCommandIDs.PB_vBlDwn,true);
			return ReceiveData((int)PBCommandIDs.PB_vBlDwn);
		}

		/// <summary>
		/// vBlDwn: Blow down conditions
		/// Bit 0: Compressed air exists;
		/// Bit 1: No heater overtemperature;
		/// Bit 2: Standby mode;
		/// Bit 3: Temperature ok;
		/// Bit 4: Bath reservoir overpressure;
		/// Bit 5: Valve position ok;
		/// Bit 8: Blow down active
		/// Bit 9: Hold bath level during Blow down
		/// </summary>
		/// <param name="value"></param>
		public int iSetvBlDwn(int value)
		{
			SendData((int)PBCommandIDs.PB_vBlDwn,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vBlDwn);
		}


		/// <summary>
		/// vBlDwn: Bit 0: Compressed air exists; Can't be set
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit0_CompressedAirOK()
		{
			return ((iGetvBlDwn() & 0x01)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 1: No heater overtemperature; Can't be set
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit1_NoOvertemperature()
		{
			return ((iGetvBlDwn() & 0x02)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 2: Standby mode; Can't be set
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit2_StandbyMode()
		{
			return ((iGetvBlDwn() & 0x04)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 3: Temperature ok; Can't be set
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit3_TemperatureOK()
		{
			return ((iGetvBlDwn() & 0x08)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 4: Bath reservoir overpressure; Can't be set
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit4_PumpPressureOK()
		{
			return ((iGetvBlDwn() & 0x10)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 5: Valve position ok; Can't be set
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit5_ValvePositionOK()
		{
			return ((iGetvBlDwn() & 0x20)==0?false:true);
		}


		/// <summary>
		/// vBlDwn: Bit 8: Blow down active
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit8_BlowDownActive()
		{
			return ((iGetvBlDwn() & 0x100)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 8: Blow down active
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool bSetvBlDwn_Bit8_BlowDownActive(bool value)
		{
			// Read-modify-write of the blow-down word. The bits documented as not settable are
			// written back as they were read.
			int lTemp = iGetvBlDwn();
			if (value)
				lTemp = lTemp | 0x100;

			else
				lTemp = lTemp & ~0x100; 


			return ((iSetvBlDwn(lTemp) & 0x100)==0?false:true);

		}

		/// <summary>
		/// vBlDwn: Bit 9: Hold bath level during Blow down
		/// </summary>
		/// <returns></returns>
		public bool bGetvBlDwn_Bit9_ADRHold()
		{
			return ((iGetvBlDwn() & 0x200)==0?false:true);
		}

		/// <summary>
		/// vBlDwn: Bit 9: Hold bath level during Blow down
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool bSetvBlDwn_Bit9_ADRHold(bool value)
		{
			int lTemp = iGetvBlDwn();

			if (value)
				lTemp = lTemp | 0x200;
			else
				lTemp = lTemp & ~0x200;

			return ((iSetvBlDwn(lTemp) & 0x200)==0?false:true);
		}

		#endregion

		#region Random Watchdog functions

		/// <summary>
		/// vWD1: Random Watchdog 1 (Watchdog is disabled when this value is 0) (Resolution: 1), Min 0, Max 65536 
		/// </summary>
		/// <returns></returns>
		public int iGetvWD1()
		{
			SendData((int)PBCommandIDs.PB_vWD1,true);
			return ReceiveData((int)PBCommandIDs.PB_vWD1);
		}

		/// <summary>
		/// vWD1: Random Watchdog 1 (Watchdog is disabled when this value is 0) (Resolution: 1), Min 0, Max 65536 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvWD1(int value)
		{
			SendData((int)PBCommandIDs.PB_vWD1,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vWD1);
		}

		/// <summary>
		/// vWD2: Random Watchdog 2 (Watchdog is disabled when this value is 0) (Resolution: 1), Min 0, Max 65536 
		/// </summary>
		/// <returns></returns>
		public int iGetvWD2()
		{
			SendData((int)PBCommandIDs.PB_vWD2,true);
			return ReceiveData((int)PBCommandIDs.PB_vWD2);
		}

		/// <summary>
		/// vWD2: Random Watchdog 2 (Watchdog is disabled when this value is 0) (Resolution: 1), Min 0, Max 65536 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvWD2(int value)
		{
			SendData((int)PBCommandIDs.PB_vWD2,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vWD2);
		}

		#endregion

		#region Read/set temperature control 2 variable

		/// <summary>
		/// vSP2: Set point temperature 2 (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvSP2()
		{
			SendData((int)PBCommandIDs.PB_vSP2,true);
			return ReceiveData((int)PBCommandIDs.PB_vSP2)*0.001f;
		
		}

		/// <summary>
		/// vSP2: Set point temperature 2 (Resolution: 0.001)
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvSP2(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vSP2,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vSP2)*0.001f;
		}
		#endregion
		#region Internally Managed Process Variable Mode

		/// <summary>
		/// vPMAMode: Operationmode of internally measured process variable
		/// 
		/// 0: Deactivated, 1: Master: No Output, 2: Operation: Master: PID
		/// 3: Operation: Slave: PCM Calculation, 4: Operation: Internal Control: Setvalue LIM
		/// 5: Operation: Setvalue LIM, 6: Operation: Setvalue Internal Sensor, 
		/// 7: Master: Only LIM, 8: Minichiller - ThermoChiller - TC100E
		/// </summary>
		/// <returns></returns>
		public int iGetvPMAMode()
		{
			SendData((int)PBCommandIDs.PB_vPMAMode,true);
			return ReceiveData((int)PBCommandIDs.PB_vPMAMode);
		}

		/// <summary>
		/// vPMAMode: Operationmode of internally measured process variable
		/// 
		/// 0: Deactivated, 1: Master: No Output, 2: Operation: Master: PID
		/// 3: Operation: Slave: PCM Calculation, 4: Operation: Internal Control: Setvalue LIM
		/// 5: Operation: Setvalue LIM, 6: Operation: Setvalue Internal Sensor, 
		/// 7: Master: Only LIM, 8: Minichiller - ThermoChiller - TC100E
		/// </summary>
		/// <param name="value"></param>
		public int iSetvPMAMode(int value)
		{
			SendData((int)PBCommandIDs.PB_vPMAMode,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vPMAMode);
		}

		/// <summary>
		/// vPMA: Process Variable (Resolution: 0.1), Unit: oC, Min: -80.0oC, Max: 120.0oC
		/// </summary>
		/// <returns></returns>
		public float fGetvPMA()
		{
			SendData((int)PBCommandIDs.PB_vPMA,true);
			return ReceiveData((int)PBCommandIDs.PB_vPMA)*0.1f;
		}

		/// <summary>
		/// vPMA: Process Variable (Resolution: 0.1), Unit: oC, Min: -80.0oC, Max: 120.0oC
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvPMA(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vPMA,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vPMA)*0.1f;
		}
		#endregion

		#region Read Current Pump Level

		/// <summary>
		/// vnPSet: Current Pump Level Setting
		/// </summary>
		/// <returns></returns>
		public int iGetvnPSet()
		{
			SendData((int)PBCommandIDs.PB_vnPSet,true);
			return ReceiveData((int)PBCommandIDs.PB_vnPSet);
		}

		/// <summary>
		/// vnPSet: Current Pump Level Setting
		/// </summary>
		/// <param name="value"></param>
		public int iSetvnPSet(int value)
		{
			SendData((int)PBCommandIDs.PB_vnPSet,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vnPSet);
		}
		#endregion

		#region Read Pressure Value
		/// <summary>
		/// vpPSet: Process Control: Pressure Value
		/// </summary>
		/// <returns></returns>
		public int iGetvpPSet()
		{
			SendData((int)PBCommandIDs.PB_vpPSet,true);
			return ReceiveData((int)PBCommandIDs.PB_vpPSet);
		}

		/// <summary>
		/// vpPSet: Process Control: Pressure Value
		/// </summary>
		/// <param name="value"></param>
		public int iSetvpPSet(int value)
		{
			SendData((int)PBCommandIDs.PB_vpPSet,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vpPSet);
		}
		#endregion

		#region Valve position control mode
		/// <summary>
		/// vVPCMode: Valve position control mode
		/// 0: Internal control  
		/// 1: External control, Current
		/// 2: External control, +/- 10V
		/// 3: External control, Pressure = const. 
		/// </summary>
		/// <returns></returns>
		public int iGetvVPCMode()
		{
			SendData((int)PBCommandIDs.PB_vVPCMode,true);
			return ReceiveData((int)PBCommandIDs.PB_vVPCMode);
		}
		
		/// <summary>
		/// vVPCMode: Valve position control mode
		/// 0: Internal control  
		/// 1: External control, Current
		/// 2: External control, +/- 10V
		/// 3: External control, Pressure = const. 
		/// </summary>
		/// <param name="value"></param>
		public int iSetvVPCMode(int value)
		{
			SendData((int)PBCommandIDs.PB_vVPCMode,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vVPCMode);
		}
		#endregion

		#region Valve position control position

		/// <summary>
		/// vDesVPCPos: Valve Position Control
		/// Position (in %) (Resolution: 0.1), Min: 0.0%, Max: 100.0%
		/// </summary>
		/// <returns></returns>
		public float fGetvDesVPCPos()
		{
			SendData((int)PBCommandIDs.PB_vDesVPCPos,true);
			return ReceiveData((int)PBCommandIDs.PB_vDesVPCPos)*0.1f;
		}

		/// <summary>
		/// vDesVPCPos: Valve Position Control
		/// Position (in %) (Resolution: 0.1), Min: 0.0%, Max: 100.0%
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvDesVPCPos(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vDesVPCPos,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vDesVPCPos)*0.1f;
		}
		#endregion

		#region Read Cooling Water Temperature

		/// <summary>
		/// vTKwOut: Cooling water outlet temperature (Resolution: 0.001), Min: -10.000C, Max: 70.000C
		/// </summary>
		/// <returns></returns>
		public float fGetvTKwOut()
		{
			SendData((int)PBCommandIDs.PB_vTKwOut,true);
			return ReceiveData((int)PBCommandIDs.PB_vTKwOut)*0.001f;
	
		}
		#endregion

		#region Read externally managed process variable

		/// <summary>
		/// vFluidFlow: Water flow rate (Resolution: 0.001)
		/// Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFluidFlow()
		{
			SendData((int)PBCommandIDs.PB_vFluidFlow,true);
			return ReceiveData((int)PBCommandIDs.PB_vFluidFlow)*0.001f;
		}

		/// <summary>
		/// vFluidFlowSet: Water flow rate Set (Resolution: 0.001)
		/// Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFluidFlowSet()
		{
			SendData((int)PBCommandIDs.PB_vFluidFlowSet,true);
			return ReceiveData((int)PBCommandIDs.PB_vFluidFlowSet)*0.001f;
		}

		/// <summary>
		/// vFluidFlowSet: Water flow rate Set (Resolution: 0.001)
		/// Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvFluidFlowSet(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vFluidFlowSet,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFluidFlowSet)*0.001f;
		}

		/// <summary>
		/// vDeltaT: Temperaturedifference between outlet/inlet (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvDeltaT()
		{
			SendData((int)PBCommandIDs.PB_vDeltaT,true);
			return ReceiveData((int)PBCommandIDs.PB_vDeltaT)*0.001f;
		}


		/// <summary>
		/// vDeltaT: Temperaturedifference between outlet/inlet (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fSetvDeltaT(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vDeltaT,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vDeltaT)*0.001f;
		}

		/// <summary>
		/// vDeltaTAlarm: Alarm limit for temperature difference between outlet/inlet (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvDeltaTAlarm()
		{
			SendData((int)PBCommandIDs.PB_vDeltaTAlarm,true);
			return ReceiveData((int)PBCommandIDs.PB_vDeltaTAlarm)*0.001f;

		}

		/// <summary>
		/// vDeltaTAlarm: Alarm limit for temperature difference between outlet/inlet (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fSetvDeltaTAlarm(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vDeltaTAlarm,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vDeltaTAlarm)*0.001f;

		}


		/// <summary>
		/// vTIAlarmHi: Limitvalue high for internal temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>

		public float fGetvTIAlarmHi()
		{
			SendData((int)PBCommandIDs.PB_vTIAlarmHi,true);
			return ReceiveData((int)PBCommandIDs.PB_vTIAlarmHi)*0.001f;
			
		}

		/// <summary>
		/// vTIAlarmHi: Limitvalue high for internal temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fSetvTIAlarmHi(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTIAlarmHi,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vTIAlarmHi)*0.001f;
			
		}




		/// <summary>
		/// vTIAlarmLo: Limitvalue low for internal temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvTIAlarmLo()
		{
			SendData((int)PBCommandIDs.PB_vTIAlarmLo,true);
			return ReceiveData((int)PBCommandIDs.PB_vTIAlarmLo)*0.001f;
			
		}


		/// <summary>
		/// vTIAlarmLo: Limitvalue low for internal temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>

		public float fSetvTIAlarmLo(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTIAlarmLo,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vTIAlarmLo)*0.001f;
			
		}




		/// <summary>
		/// vTEAlarmHi: Limitvalue high for set temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvTEAlarmHi()
		{
			SendData((int)PBCommandIDs.PB_vTEAlarmHi,true);
			return ReceiveData((int)PBCommandIDs.PB_vTEAlarmHi)*0.001f;
			
		}


		/// <summary>
		/// vTEAlarmHi: Limitvalue high for set temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fSetvTEAlarmHi(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTEAlarmHi,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vTEAlarmHi)*0.001f;
			
		}





		/// <summary>
		/// vTEAlarmLo: Limitvalue low for set temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvTEAlarmLo()
		{
			SendData((int)PBCommandIDs.PB_vTEAlarmLo,true);
			return ReceiveData((int)PBCommandIDs.PB_vTEAlarmLo)*0.001f;
			
		}



		/// <summary>
		/// vTEAlarmLo: Limitvalue low for set temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fSetvTEAlarmLo(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTEAlarmLo,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vTEAlarmLo)*0.001f;
			
		}



		/// <summary>
		/// vOTHeater: Temperatur Of Heater (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>

		public float fGetvOTHeater()
		{
			SendData((int)PBCommandIDs.PB_vOTHeater,true);
			return ReceiveData((int)PBCommandIDs.PB_vOTHeater)*0.001f;
			
		}

		/// <summary>
		/// vOTExpVessel: Temperature Of Expansion Vessel (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvOTExpVessel()
		{
			SendData((int)PBCommandIDs.PB_vOTExpVessel,true);
			return ReceiveData((int)PBCommandIDs.PB_vOTExpVessel)*0.001f;
			
		}

		#endregion

		#region Programmer

		/// <summary>
		/// vProgramStart: Control Variable, Select if to run programmer (Min: 0, Max: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvProgramStart()
		{
			SendData((int)PBCommandIDs.PB_vProgramStart,true);
			return ReceiveData((int)PBCommandIDs.PB_vProgramStart);
		}


		/// <summary>
		/// vProgramStart: Control Variable, Select if to run programmer (Min: 0, Max: 1)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvProgramStart(int value)
		{
			SendData((int)PBCommandIDs.PB_vProgramStart,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vProgramStart);
		}


		/// <summary>
		/// vRampDuration: Ramp Time (Resolution: 1), Min: 0 s, Max: 359999s
		/// </summary>
		/// <returns></returns>

		public int iGetvRampDuration()
		{
			SendData((int)PBCommandIDs.PB_vRampDuration,true);
			return ReceiveData((int)PBCommandIDs.PB_vRampDuration);
		}
		
		/// <summary>
		/// vRampDuration: Ramp Time (Resolution: 1), Min: 0 s, Max: 359999s
		/// </summary>
		/// <returns></returns>
		public int iSetvRampDuration(int value)
		{
			SendData((int)PBCommandIDs.PB_vRampDuration,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vRampDuration);
		}




		/// <summary>
		/// Ramp Start: fGetvRampStart
		/// (Resolution: 0.001), Unit: oC, Min: -273.150oC, Max: 400.000oC
		/// </summary>
		/// <returns></returns>
		public float fGetvRampStart()
		{
			SendData((int)PBCommandIDs.PB_vRampStart,true);
			return ReceiveData((int)PBCommandIDs.PB_vRampStart)*0.001f;
		}

		/// <summary>
		/// Ramp Start: fSetvRampStart
		/// (Resolution: 0.001), Unit: oC, Min: -273.150oC, Max: 400.000oC
		/// </summary>
		/// <returns></returns>
		public float fSetvRampStart(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vRampStart,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vRampStart)*0.001f;
		}



		#endregion

		#region valveposition blowdown

		/// <summary>
		/// vBlowDownPos: Calibration: Valve Position Blow Down
		/// 0: 0.0 % open
		/// 1: 9.1 % open
		/// 2: 16.4 % open
		/// 3: 23.6 % open
		/// 4: 30.9 % open
		/// 5: 38.2 % open
		/// 6: 45.5 % open
		/// 7: 52.7 % open
		/// 8: 60.0 % open
		/// 9: 67.3 % open
		/// 10: 74.5 % open
		/// 11: 90.9 % open
		/// 12: 100 % open
		/// </summary>
		/// <returns></returns>
		public int iGetvBlowDownPos()
		{
			SendData((int)PBCommandIDs.PB_vBlowDownPos,true);
			return ReceiveData((int)PBCommandIDs.PB_vBlowDownPos);
		}


		/// <summary>
		/// vBlowDownPos: Calibration: Valve Position Blow Down
		/// 0: 0.0 % open
		/// 1: 9.1 % open
		/// 2: 16.4 % open
		/// 3: 23.6 % open
		/// 4: 30.9 % open
		/// 5: 38.2 % open
		/// 6: 45.5 % open
		/// 7: 52.7 % open
		/// 8: 60.0 % open
		/// 9: 67.3 % open
		/// 10: 74.5 % open
		/// 11: 90.9 % open
		/// 12: 100 % open
		/// </summary>
		/// <param name="value"></param>
		public int iSetvBlowDownPos(int value)
		{
			SendData((int)PBCommandIDs.PB_vBlowDownPos,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vBlowDownPos);
		}

		#endregion

		#region Remaining Days Of Service

		/// <summary>
		/// vMaintenanceDays: Maintenance Days (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvMaintenanceDays()
		{
			SendData((int)PBCommandIDs.PB_vMaintenanceDays,true);
			return ReceiveData((int)PBCommandIDs.PB_vMaintenanceDays);
		}
		#endregion

		#region Service Package

		/// <summary>
		/// vServicePackage: Service Package
		/// 0: not installed 
		/// 1: VPC A
		/// 2: VPC B
		/// 3: VPC C
		/// 4: VPC D
		/// 5: internal Measurement
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvServicePackage()
		{
			SendData((int)PBCommandIDs.PB_vServicePackage,true);
			return ReceiveData((int)PBCommandIDs.PB_vServicePackage);
		}

		/// <summary>
		/// vServicePackage: Service Package
		/// 0: not installed 
		/// 1: VPC A
		/// 2: VPC B
		/// 3: VPC C
		/// 4: VPC D
		/// 5: internal Measurement
		/// (Resolution: 1)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvServicePackage(int value)
		{
			SendData((int)PBCommandIDs.PB_vServicePackage,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vServicePackage);
		}
		#endregion

		#region Read program state

		/// <summary>
		/// vProgramState: 
		/// 0: programming not possible
		/// 1: programming possible
		/// 2: running
		/// 3: paused
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvProgramState()
		{
			SendData((int)PBCommandIDs.PB_vProgramState,true);
			return ReceiveData((int)PBCommandIDs.PB_vProgramState);
		}


		/// <summary>
		/// vProgramState: 
		/// 0: programming not possible
		/// 1: programming possible
		/// 2: running
		/// 3: paused
		/// (Resolution: 1)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvProgramState(int value)
		{
			SendData((int)PBCommandIDs.PB_vProgramState,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vProgramState);
		}
		#endregion

		#region Boost Function Active

		/// <summary>
		/// vBoostActive: Boost Function Active
		/// 0: inactive
		/// 1: active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvBoostActive()
		{
			SendData((int)PBCommandIDs.PB_vBoostActive,true);
			return ReceiveData((int)PBCommandIDs.PB_vBoostActive);
		}


		/// <summary>
		/// vBoostActive: Boost Function Active
		/// 0: inactive
		/// 1: active
		/// (Resolution: 1)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvBoostActive(int value)
		{
			SendData((int)PBCommandIDs.PB_vBoostActive,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vBoostActive);
		}
		#endregion

		#region Pressure Master


		/// <summary>
		/// vPMAMaster: 
		/// Value for "Operation: Setvalue LMX", (Resolution: 0.1), Unit: oC, Min: -80.0oC, Max: 120.0oC 
		/// Only value communicated to SPS/PTC
		/// </summary>
		/// <returns></returns>
		public float fGetvPMAMaster()
		{
			SendData((int)PBCommandIDs.PB_vPMAMaster,true);
			return ReceiveData((int)PBCommandIDs.PB_vPMAMaster)*0.1f;
		}

		/// <summary>
		/// vPMAMaster: 
		/// Value for "Operation: Setvalue LMX", (Resolution: 0.1), Unit: oC, Min: -80.0oC, Max: 120.0oC 
		/// Only value communicated to SPS/PTC
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvPMAMaster(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vPMAMaster,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vPMAMaster)*0.1f;
		}
		#endregion

		#region Read valveposition pressure

		/// <summary>
		/// vpVPC: ValvePosition Pressure
		/// </summary>
		/// <returns></returns>
		public int iGetvpVPC()
		{
			SendData((int)PBCommandIDs.PB_vpVPC,true);
			return ReceiveData((int)PBCommandIDs.PB_vpVPC);
		}

		/// <summary>
		/// vpVPC: ValvePosition Pressure
		/// </summary>
		/// <param name="value"></param>
		public int iSetvpVPC(int value)
		{
			SendData((int)PBCommandIDs.PB_vpVPC,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vpVPC);
		}
		#endregion
			
		#region Read/set temperature dependent flow rate limitation VPC

		/// <summary>
		/// vTFlowMode: Temperature dependent flow rate limitation VPC
		/// 0: flow rate limitation not used 
		/// 1: flow rate limitation
		/// 64: flow rate limitation TKwIn 
		/// 65: flow rate limitation TR / Tcase
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvTFlowMode()
		{
			SendData((int)PBCommandIDs.PB_vTFlowMode,true);
			return ReceiveData((int)PBCommandIDs.PB_vTFlowMode);		
		}


		/// <summary>
		/// vTFlowMode: Temperature dependent flow rate limitation VPC
		/// 0: flow rate limitation not used 
		/// 1: flow rate limitation
		/// 64: flow rate limitation TKwIn 
		/// 65: flow rate limitation TR / Tcase
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iSetvTFlowMode(int value)
		{
			SendData((int)PBCommandIDs.PB_vTFlowMode,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vTFlowMode);		
		}



		/// <summary>
		/// vTFlowVal: Value of temperature dependent flow rate limitation
		/// (Resolution: 0.001), Unit: oC, Min: -273.150, Max: 400.000oC
		/// </summary>
		/// <returns></returns>		
		public float fGetvTFlowVal()
		{
			SendData((int)PBCommandIDs.PB_vTFlowVal,true);
			return ReceiveData((int)PBCommandIDs.PB_vTFlowVal)*0.001f;		
		}


		/// <summary>
		/// vTFlowVal: Value of temperature dependent flow rate limitation
		/// (Resolution: 0.001), Unit: oC, Min: -273.150, Max: 400.000oC
		/// </summary>
		/// <returns></returns>
		public float fSetvTFlowVal(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vTFlowVal,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vTFlowVal)*0.001f;		
		}
		#endregion

		#region Pump Control Mode

		/// <summary>
		/// vPumpCtrlMode: Pump Control Mode
		/// Bit 0: Speed Control / Pressure Control
		/// </summary>
		/// <returns></returns>
		public int iGetvPumpCtrlMode()
		{
			SendData((int)PBCommandIDs.PB_vPumpCtrlMode,true);
			return ReceiveData((int)PBCommandIDs.PB_vPumpCtrlMode);

		}


		/// <summary>
		/// vPumpCtrlMode: Pump Control Mode
		/// Bit 0: Speed Control / Pressure Control
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvPumpCtrlMode(int value)
		{
			SendData((int)PBCommandIDs.PB_vPumpCtrlMode,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vPumpCtrlMode);
		}
		#endregion

		#region Power control extension

		/// <summary>
		/// vPoKoExtMode: Operationmode of power control extension
		/// 0: inactive
		/// 1: without power limitation
		/// 2: power controlled, when setpoint temparature < heating power
		/// 3: power controlled, when process temperature < heating power
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>		
		public int iGetvPoKoExtMode()
		{
			SendData((int)PBCommandIDs.PB_vPoKoExtMode,true);
			return ReceiveData((int)PBCommandIDs.PB_vPoKoExtMode);
		}


		/// <summary>
		/// vPoKoExtMode: Operationmode of power control extension
		/// 0: inactive
		/// 1: without power limitation
		/// 2: power controlled, when setpoint temparature < heating power
		/// 3: power controlled, when process temperature < heating power
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iSetvPoKoExtMode(int value)
		{
			SendData((int)PBCommandIDs.PB_vPoKoExtMode,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vPoKoExtMode);
		}
		#endregion

		#region Operate state power control extention vPoKoState
		/// <summary>
		/// vPoKoState: Read the operate state of power control extention vPoKoState
		/// 0: power control not active
		/// 1: power input < 60 %
		/// 2: power input > 60 %
		/// 3: power input < 70%, heater controlled
		/// 4: power input > 70%, heater controlled
		/// </summary>
		/// <returns></returns>		
		public int iGetvPoKoState()
		{
			SendData((int)PBCommandIDs.PB_vPoKoState,true);
			return ReceiveData((int)PBCommandIDs.PB_vPoKoState);
		}


		/// <summary>
		/// vPoKoState: Read the operate state of power control extention vPoKoState
		/// 0: power control not active
		/// 1: power input < 60 %
		/// 2: power input > 60 %
		/// 3: power input < 70%, heater controlled
		/// 4: power input > 70%, heater controlled
		/// </summary>
		/// <returns></returns>	
		public int iSetvPoKoState(int value)
		{
			SendData((int)PBCommandIDs.PB_vPoKoState,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vPoKoState);
		}
		#endregion

		#region Power coercion limit (Pmax)

		/// <summary>
		/// vPowHi: Power Coercion Limit PMax
		/// Read-Only Setting
		/// UW1200-,UW1300-,UW2900-,TC100E-15: 1500
		/// All other devices:2200
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvPowHi()
		{
			SendData((int)PBCommandIDs.PB_vPowHi,true);
			return ReceiveData((int)PBCommandIDs.PB_vPowHi);
		}
		#endregion

		#region Auto air purge
		/// <summary>
		/// vAirPurge: Auto Air Purge
		/// 0: inactive, 1: active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvAirPurge()
		{
			SendData((int)PBCommandIDs.PB_vAirPurge,true);
			return ReceiveData((int)PBCommandIDs.PB_vAirPurge);
		}


		/// <summary>
		/// vAirPurge: Auto Air Purge
		/// 0: inactive, 1: active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iSetvAirPurge(int value)
		{
			SendData((int)PBCommandIDs.PB_vAirPurge,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vAirPurge);
		}

		/// <summary>
		/// vAirPurge: Auto Air Purge
		/// 0: inactive, 1: active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public bool bGetvAirPurge_Bit0_StartStopAirPurge()
		{
			return ((iGetvAirPurge() & 0x01)==0?false:true);
		}

		/// <summary>
		/// vAirPurge: Auto Air Purge
		/// 0: inactive, 1: active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public bool bSetvAirPurge_Bit0_StartStopAirPurge(bool value)
		{
			int lTemp  = iGetvAirPurge();

			if (value)
				lTemp = lTemp | 0x01;
			else
				lTemp = lTemp & ~0x01;

			return ((iSetvAirPurge(lTemp) & 0x01)==0?false:true);
		}
		#endregion

		#region Rotation speeds

		/// <summary>
		/// vDrain: Read vDrain of 6 circulation cooling devices
		/// 
		/// 0: Chiller not installed, 1: not used
		/// 2: vDrain Inactiv1, 3: vDrain Active1
		/// 4: vDrain Inactiv2, 5: vDrain Active2
		/// fmpb6:
		/// 6: vDrain inactive, 7vDrain active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvDrain()
		{
			SendData((int)PBCommandIDs.PB_vDrain,true);
			return ReceiveData((int)PBCommandIDs.PB_vDrain);
		}

		/// <summary>
		/// vDrain: Read vDrain of 6 circulation cooling devices
		/// 
		/// 0: Chiller not installed, 1: not used
		/// 2: vDrain Inactiv1, 3: vDrain Active1
		/// 4: vDrain Inactiv2, 5: vDrain Active2
		/// fmpb6:
		/// 6: vDrain inactive, 7vDrain active
		/// (Resolution: 1)
		/// </summary>
		/// <param name="value"></param>
		public int iSetvDrain(int value)
		{
			SendData((int)PBCommandIDs.PB_vDrain,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vDrain);
		}
		#endregion

		#region process setvalue

		/// <summary>
		/// vSPT: Process setvalue temperature (Resolution: 0.001)
		/// </summary>
		/// <returns></returns>
		public float fGetvSPT()
		{
			SendData((int)PBCommandIDs.PB_vSPT,true);
			return ReceiveData((int)PBCommandIDs.PB_vSPT)*0.001f;
		}

		/// <summary>
		/// vSPT: Process setvalue temperature (Resolution: 0.001)
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvSPT(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vSPT,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vSPT)*0.001f;
		}
		#endregion

		#region current valve position

		/// <summary>
		/// vCurVPCPos: Current Valveposition Control Position (Resolution: 0.1)
		/// </summary>
		/// <returns></returns>
		public float fGetvCurVPCPos()
		{
			SendData((int)PBCommandIDs.PB_vCurVPCPos,true);
			return ReceiveData((int)PBCommandIDs.PB_vCurVPCPos)*0.1f;
		}


		/// <summary>
		/// vCurVPCPos: Current Valveposition Control Position (Resolution: 0.1)
		/// </summary>
		/// <returns></returns>
		/// <param name="fValue"></param>
		public float fSetvCurVPCPos(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vCurVPCPos,(int)Math.Round(fValue/0.1),true);
			return ReceiveData((int)PBCommandIDs.PB_vCurVPCPos)*0.1f;
		}
		#endregion

		#region distribution cooling liquid pump (vmes)

		/// <summary>
		/// vMes: Distribution cooling liquid pump (vmes)
		/// 0: not installed, 1: inactive, 2: active
		/// (Resolution: 1)
		/// </summary>
		/// <returns></returns>
		public int iGetvMes()
		{
			SendData((int)PBCommandIDs.PB_vMes,true);
			return ReceiveData((int)PBCommandIDs.PB_vMes);
		}


		public int iSetvMes(int value)
		{
			SendData((int)PBCommandIDs.PB_vMes,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vMes);
		}
		#endregion

		#region Read/set distributed feed pump valveposition control

		/// <summary>
		/// vDistFeedVPC: Distributed Feed Pump Setting: Flow Rate for Valveposition Control
		/// (Resolution: 0.01) (Min: 0.00 l/min, Max: 200.00 l/min)
		/// </summary>
		/// <returns></returns>
		public float fGetvDistFeedVPC()
		{
			SendData((int)PBCommandIDs.PB_vDistFeedVPC,true);
			return ReceiveData((int)PBCommandIDs.PB_vDistFeedVPC)*0.01f;
		}

		/// <summary>
		/// vDistFeedVPC: Distributed Feed Pump Setting: Flow Rate for Valveposition Control
		/// (Resolution: 0.01) (Min: 0.00 l/min, Max: 200.00 l/min)
		/// </summary>
		/// <param name="fValue"></param>
		public float fSetvDistFeedVPC(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vDistFeedVPC,(int)Math.Round(fValue/0.01),true);
			return ReceiveData((int)PBCommandIDs.PB_vDistFeedVPC)*0.01f;
		}
		#endregion

		#region Pump control mode

		/// <summary>
		/// vCtrlPumpPresSrc: Control of pumppressure source
		/// 0: internal controlled pressure
		/// 3: external controlled pressure
		/// 100: CendBox internal controlled pressure
		/// 120: CendBox pressures controlled from User/CtrlPumpPresVal
		/// </summary>
		/// <returns></returns>
		public int iGetvCtrlPumpPresSrc()
		{
			SendData((int)PBCommandIDs.PB_vCtrlPumpPresSrc,true);
			return ReceiveData((int)PBCommandIDs.PB_vCtrlPumpPresSrc);
		}


		/// <summary>
		/// vCtrlPumpPresSrc: Control of pumppressure source
		/// 0: internal controlled pressure
		/// 3: external controlled pressure
		/// 100: CendBox internal controlled pressure
		/// 120: CendBox pressures controlled from User/CtrlPumpPresVal
		/// </summary>
		/// <param name="value"></param>
		public int iSetvCtrlPumpPresSrc(int value)
		{
			SendData((int)PBCommandIDs.PB_vCtrlPumpPresSrc,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vCtrlPumpPresSrc);
		}


		/// <summary>
		/// vCtrlPumpPresVal: Pressure value for controlled pressure
		/// </summary>
		/// <returns></returns>
		public int iGetvCtrlPumpPresVal()
		{
			SendData((int)PBCommandIDs.PB_vCtrlPumpPresVal,true);
			return ReceiveData((int)PBCommandIDs.PB_vCtrlPumpPresVal);
		}

		/// <summary>
		/// vCtrlPumpPresVal: Pressure value for controlled pressure
		/// </summary>
		/// <param name="value"></param>
		public int iSetvCtrlPumpPresVal(int value)
		{
			SendData((int)PBCommandIDs.PB_vCtrlPumpPresVal,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vCtrlPumpPresVal);
		}
		#endregion

		#region Power limit state and pressurisation 

		/// <summary>
		/// vPowProcess: Current process limited power boundary
		/// </summary>
		/// <returns></returns>
		public int iGetvPowProcess()
		{
			SendData((int)PBCommandIDs.PB_vPowProcess,true);
			return ReceiveData((int)PBCommandIDs.PB_vPowProcess);
		}

		/// <summary>
		/// vpPressurisation: Pressure value of internal compensation tank
		/// </summary>
		/// <returns></returns>
		public int iGetvpPressurisation()
		{
			SendData((int)PBCommandIDs.PB_vpPressurisation,true);
			return ReceiveData((int)PBCommandIDs.PB_vpPressurisation);
		}


		#endregion

		#region operating time

		/// <summary>
		/// vOpTimePmp: Operationg time of the pump
		/// </summary>
		/// <returns></returns>
		public float fGetvOpTimePmp()
		{
			SendData((int)PBCommandIDs.PB_vOpTimePmp,true);
			// Operating times are scaled by 0.001 like the temperatures. For example, a raw value
			// of 5000 reads as 5.0.
			return ReceiveData((int)PBCommandIDs.PB_vOpTimePmp)*0.001f;
		}

		/// <summary>
		/// vOpTimeCompr: Operationg time of the Compressor
		/// </summary>
		/// <returns></returns>
		public float fGetvOpTimeCompr()
		{
			SendData((int)PBCommandIDs.PB_vOpTimeCompr,true);
			return ReceiveData((int)PBCommandIDs.PB_vOpTimeCompr)*0.001f;
		}

		/// <summary>
		/// vOpTimeMachn: Machin running time 
		/// </summary>
		/// <returns></returns>
		public float fGetvOpTimeMachn()
		{
			SendData((int)PBCommandIDs.PB_vOpTimeMachn,true);
			return ReceiveData((int)PBCommandIDs.PB_vOpTimeMachn)*0.001f;
		}




		#endregion

		#region Automatic drip tray rinsing

		/// <summary>
		/// vADROnTime 	setting for ON duration in seconds.
		/// </summary>
		/// <returns></returns>

		public int iGetvADROnTime()
		{
			SendData((int)PBCommandIDs.PB_vADROnTime,true);
			return ReceiveData((int)PBCommandIDs.PB_vADROnTime);
		}


		/// <summary>
		/// vADROnTime 	setting for ON duration in seconds.
		/// </summary>
		/// <returns></returns>
		public int iSetvADROnTime(int value)
		{
			SendData((int)PBCommandIDs.PB_vADROnTime,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vADROnTime);
		}




		/// <summary>
		/// vADROffTime setting for OFF duration in seconds.
		/// </summary>
		/// <returns></returns>
		public int iGetvADROffTime()
		{
			SendData((int) PBCommandIDs.PB_vADROffTime,true);
			return ReceiveData((int)PBCommandIDs.PB_vADROffTime);
		}


		/// <summary>
		/// vADROffTime setting for OFF duration in seconds.
		/// </summary>
		/// <returns></returns>
		public int iSetvADROffTime(int value)
		{
			SendData((int) PBCommandIDs.PB_vADROffTime,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vADROffTime);
		}
		#endregion

		#region Flow control cooling device
		/* vFCCCntrMode1 vFCCCntrMode2 vFCCCntrMode3 vFCCCntrMode4 vFCCCntrMode5 vFCCCntrMode6 
		 * Mode of flow control
		 * 0 = flow control deactivated
		 * 1 = Flow is measured and controlled by the MPC/device.
		 * 2 = Flow is measured external and is send to MPCs analogue input port 11 by analogue voltage. Flow setpoint is set via service commands.
		 * 3 = Flow is measured external and is send as percentage value to MPC. Flow setpoint is set via service commands.
		 * 4 = Flow is measured external, fed to the MPC as forwarded percentage value of pump power. Flow setpoint is set via service commands.
		 * 5 = Flow is measured external and is send to MPCs analogue input port 11 by pulse frequency. Flow setpoint is set via service commands.
		 * 6 = For QUTBICOOL only: Flow is calculated by pump rotation speed. Flow setpoint is set via service commands.
		 */
		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iGetvFCCCntrMode1()
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode1,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode1);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iSetvFCCCntrMode1(int value)
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode1,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode1);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iGetvFCCCntrMode2()
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode2,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode2);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvFCCCntrMode2(int value)
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode2,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode2);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iGetvFCCCntrMode3()
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode3,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode3);
		}

		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvFCCCntrMode3(int value)
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode3,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode3);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iGetvFCCCntrMode4()
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode4,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode4);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvFCCCntrMode4(int value)
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode4,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode4);
		}

		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iGetvFCCCntrMode5()
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode5,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode5);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int iSetvFCCCntrMode5(int value)
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode5,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode5);
		}

		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iGetvFCCCntrMode6()
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode6,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode6);
		}


		/// <summary>
		/// vFCCCntrMode 1-6: Flow control cooling device
		///	0: flow control deactivated
		///	1: Flow is measured with set setpoint
		///	(2-6: Mode of flow control)
		/// </summary>
		/// <returns></returns>
		public int iSetvFCCCntrMode6(int value)
		{
			SendData((int)PBCommandIDs.PB_vFCCCntrMode6,value,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCCntrMode6);
		}



		/// <summary>
		/// vFCCFlow 1-6: Measured Flow in l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlow1()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlow1,true);
			// Measured flows use the same 0.001 scale as the setpoints. For example, a raw value
			// of 12500 reads as 12.5 l/min.
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlow1)*0.001f;
		}

		/// <summary>
		/// vFCCFlow 1-6: Measured Flow in l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlow2()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlow2,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlow2)*0.001f;
		}

		/// <summary>
		/// vFCCFlow 1-6: Measured Flow in l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlow3()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlow3,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlow3)*0.001f;
		}

		/// <summary>
		/// vFCCFlow 1-6: Measured Flow in l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlow4()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlow4,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlow4)*0.001f;
		}

		/// <summary>
		/// vFCCFlow 1-6: Measured Flow in l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlow5()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlow5,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlow5)*0.001f;
		}

		/// <summary>
		/// vFCCFlow 1-6: Measured Flow in l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlow6()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlow6,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlow6)*0.001f;
		}



		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlowSet1()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet1,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet1)*0.001f;
		}
		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fSetvFCCFlowSet1(float fValue)
		{
			// For example, 12.5 l/min is sent as 12500.
			SendData((int)PBCommandIDs.PB_vFCCFlowSet1,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet1)*0.001f;
		}


		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlowSet2()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet2,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet2)*0.001f;
		}
		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fSetvFCCFlowSet2(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet2,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet2)*0.001f;
		}



		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlowSet3()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet3,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet3)*0.001f;
		}
		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fSetvFCCFlowSet3(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet3,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet3)*0.001f;
		}


		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlowSet4()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet4,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet4)*0.001f;
		}
		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fSetvFCCFlowSet4(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet4,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet4)*0.001f;
		}



		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlowSet5()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet5,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet5)*0.001f;
		}
		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fSetvFCCFlowSet5(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet5,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet5)*0.001f;
		}

		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fGetvFCCFlowSet6()
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet6,true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet6)*0.001f;
		}
		/// <summary>
		/// vFCCFlowSet 1-6: Flow control cooling device 
		/// In l/min, (Resolution: 0.001), Unit: l/min, Min: 0.000 l/min, Max: 200.000 l/min
		/// </summary>
		/// <returns></returns>
		public float fSetvFCCFlowSet6(float fValue)
		{
			SendData((int)PBCommandIDs.PB_vFCCFlowSet6,(int)Math.Round(fValue/0.001),true);
			return ReceiveData((int)PBCommandIDs.PB_vFCCFlowSet6)*0.001f;
		}
		#endregion

		#region error code translation

		/// <summary>
		/// vECS: Translation of error code- communications service
		/// </summary>
		/// <returns></returns>
		public int iGetvECS()
		{
			SendData((int)PBCommandIDs.PB_vECS,true);
			return ReceiveData((int)PBCommandIDs.PB_vECS);
		}


		/// <summary>
		/// sGetErrorMessage: string translation of error code
		/// </summary>
		/// <param name="iValue"></param>
		/// <returns></returns>
		public string sGetErrorMessage(int iValue)
		{
			// The error-text exchange uses its own frame and reply format, separate from the
			// register protocol, but shares the same socket, so it must not interleave with
			// register calls.
			SendLAIData(iValue);
			return ReceiveLAIData();
			
		}

		#endregion
		#endregion


		/// <summary>
		/// opens a socket connection to the Elbenor PB device
		/// </summary>
		/// <param name="IPaddress"></param>
		public bool bConnect(string IPaddress)
		{
			// Opens a TCP connection to port 8101 of the given IPv4 address. Throws PBException
			// when a socket is already connected, or when parsing or connecting fails; the inner
			// exception is not kept. The address is stored before the attempt, so a failed call
			// still changes the address reported by a later "already connected" message.
			bool bConnected = false;

			if (m_sock!=null)
				bConnected = m_sock.Connected;

			if(!bConnected) 
			{
				m_IPAddress = IPaddress;

				try 
				{
					IPAddress ipAddress = IPAddress.Parse(m_IPAddress);
					// The device port is fixed at 8101 and cannot be set by callers.
					IPEndPoint remoteEP = new IPEndPoint(ipAddress, 8101);
					// InterNetwork limits the connection to IPv4. An IPv6 address parses but then
					// fails in the Socket constructor or in Connect, and that failure becomes the
					// "unable to connect" exception. A socket left from a dropped link or a failed
					// attempt is closed first.
					if (m_sock!=null)
						m_sock.Dispose();
					m_sock=new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					m_sock.Connect(remoteEP);
				} 
				catch (Exception ) 
				{
					throw new PBException("unable to connect to "+IPaddress);
				}

				if(m_sock.Connected)
					return true;
				else
					return false;

			}
			else
				throw new PBException("already connected to "+m_IPAddress);
		}

		/// <summary>
		/// returns true if connected
		/// </summary>
		/// <returns></returns>
		public bool bConnected()
		{
			// Reports the socket's Connected flag, which reflects the last operation and not a
			// live check of the link. Returns false before the first bConnect call.
			if (m_sock!=null)
				return m_sock.Connected;
			else
				return false;
		}

		#region Send data related functions


		/// <summary>
		/// Read request. The value field is filled with asterisks instead of hex digits: eight when
		/// bHR is true and four otherwise. Every caller in this class passes true.
		/// </summary>
		private void SendData(int Address, bool bHR)
		{
			string stringAddress;
			// X2 gives at least two digits. Every id in PBCommandIDs is below 256, so the address
			// is always exactly two characters, which ReceiveData compares against.
			stringAddress = Address.ToString("X2");

			if (bHR)
				send(stringAddress,"********");
			else
				send(stringAddress,"****");

		}

		/// <summary>
		/// Write request. The value goes out as eight uppercase hex digits when bHR is true, or
		/// four otherwise. Negative values keep their two's-complement form, so -1 is sent as
		/// "FFFFFFFF".
		/// </summary>
		private void SendData(int Address,int value, bool bHR)
		{
			string stringAddress;
			stringAddress = Address.ToString("X2");
			string hexValue;

			if (bHR)
			{
				hexValue = value.ToString("X8");
				send(stringAddress,hexValue);
			}

			else
			{
				hexValue = value.ToString("X4");
				send(stringAddress,hexValue);
			}
		}

		/// <summary>
		/// Frames a register command as "{M", the address, the value field, and CRLF, then sends it
		/// in one Send call. Throws PBException when no socket exists or it reports not connected.
		/// </summary>
		private void send(string stringAddress, string hexValue)
		{
			string stringCommand;
			stringCommand = "{M"+stringAddress+hexValue+"\r\n";

			byte[] bytes = Encoding.UTF8.GetBytes(stringCommand);

			if(m_sock!=null)
			{
				if (m_sock.Connected)
					m_sock.Send(bytes);
				else
					throw new PBException("could not send, not connected");
			}
			else
				throw new PBException("could not send, not connected");
		}

		/// <summary>
		/// Sends the error-text request for the given code. The frame is "[M", a two-hex-digit
		/// operation id of 1, "M", a two-hex-digit id of 15, the code as eight hex digits, and a
		/// two-hex-digit checksum, followed by CR only. A negative code is sent as its
		/// two's-complement bit pattern through the uint cast.
		/// </summary>
		private void SendLAIData(int i32ErrorMessage)
		{
			string i32EM ="";
			string ui8OperationID ="";
			string ui8E_WID ="";

			// The code is cast to uint before formatting so that X8 always produces exactly eight
			// digits. For example, -1 becomes "FFFFFFFF".
			i32EM = ((uint)i32ErrorMessage).ToString("X8");
			ui8OperationID = ((byte)1).ToString("X2");
			ui8E_WID = ((byte)15).ToString("X2");

			int csi32EM;
			int csE_WID;
			int csOperationID;
			int checkSum;

			csi32EM = 0;
			csE_WID = 0;
			csOperationID = 0;
			checkSum = 0;

			foreach (char ichar in i32EM)
				csi32EM += ichar ;

			foreach (char ichar in ui8OperationID)
				csOperationID +=ichar;

			foreach (char ichar in ui8E_WID)
				csE_WID +=ichar;

			// The checksum adds the character codes of every hex digit plus the fixed terms 168
			// and 77, then keeps the low byte through the byte cast. For example, operation id
			// "01" gives 48+49=97, and id "0F" gives 48+70=118.
			checkSum = 168+csOperationID + 77 + csE_WID + csi32EM;

			string ui8CS;
			ui8CS = ((byte)checkSum).ToString("X2");

			string sendString;
			sendString = "[M"+ui8OperationID+"M"+ui8E_WID+i32EM+ui8CS+"\r";

			byte[] bytes = Encoding.UTF8.GetBytes(sendString);

			if(m_sock!=null)
			{
				if (m_sock.Connected)
					m_sock.Send(bytes);
				else
					throw new PBException("could not send, not connected");
			}
			else
				throw new PBException("could not send, not connected");

		}
		#endregion

		#region receive data related functions
		/// <summary>
		/// Reads one reply of at most 14 bytes and returns its value field as an integer. The
		/// reply's characters 2..3 must equal the two-digit hex address that was asked for,
		/// otherwise a PBException carries the raw reply with CR and LF made visible. Every public
		/// getter and setter calls this right after SendData, so each request must be matched by
		/// exactly one read in the same order.
		/// </summary>
		private int ReceiveData(int Address)
		{
			string stringAddress;
			stringAddress = Address.ToString("X2");
			string strResponse = "" ;

			if(m_sock!=null)
			{
				if (m_sock.Connected)
				{
					// The buffer is fixed at 14 bytes and is read until the reply's LF has come.
					// Unused bytes stay zero and still count in the decoded string's length.
					byte[] buffer = new byte[14];
					ReceiveUntil(buffer, '\n');
					strResponse = Encoding.UTF8.GetString(buffer);
				}
				else
				{
					throw new PBException ("unable to receive data, not connected");
				}


			}
			else
			{
				throw new PBException ("unable to receive data, not connected");
			}

			// does strResponse contain command and address?

			string retAddress;
			// Characters 0..1 of the reply are skipped as the command prefix, and characters 2..3
			// are taken as the echoed address.
			retAddress =strResponse.Substring(2,2);

			if (!stringAddress.Equals(retAddress))
				throw new PBException("received "+strResponse.Replace("\r","\\r").Replace("\n","\\n")+" expected {S"+stringAddress+" ...");

			// extract value part


			//e.g. PumpPresVal returns 8 bytes
			if (strResponse.Length>10) 
				return int.Parse(rex(strResponse.Substring(2+2,8)), System.Globalization.NumberStyles.HexNumber);
			else
				return int.Parse(rex(strResponse.Substring(2+2,4)), System.Globalization.NumberStyles.HexNumber);
		}

		/// <summary>
		/// Fills the buffer until the given end character has come, the buffer is full or the link
		/// is closed, since one reply may arrive in several pieces.
		/// </summary>
		private void ReceiveUntil(byte[] buffer, char cEnd)
		{
			int iReceived = 0;
			int iRead = 1;
			while (iRead > 0 && iReceived < buffer.Length && Array.IndexOf(buffer, (byte)cEnd) == -1)
			{
				iRead = m_sock.Receive(buffer, iReceived, buffer.Length-iReceived, SocketFlags.None);
				iReceived += iRead;
			}
		}

		/// <summary>
		/// Strips a leading "{S" plus a two-hex-digit address from the value text if one is
		/// present; the pattern only matches at the start of the string, so values sliced after the
		/// address normally pass through unchanged.
		/// </summary>
		private string rex(string hexValue)
		{
			string pattern = "^{S[0-5][0-9,A-F]";

			return Regex.Replace(hexValue,pattern,"");
		}


		/// <summary>
		/// Reads one error-text reply of up to 840 bytes. The text is taken from between the first
		/// pair of double quotes. The single digit just before the opening quote picks a category
		/// prefix: 0 replaces the text with "undefined message", 1..5 prepend a label, and any
		/// other digit leaves the text as is. When no quote is found, a fixed message is returned
		/// instead of throwing. The reply is read until its CR has come.
		/// </summary>
		private string ReceiveLAIData()
		{
			string returnString = "";

			if(m_sock!=null)
			{
				if (m_sock.Connected)
				{
					byte[] buffer = new byte[4*210];
					ReceiveUntil(buffer, '\r');
					returnString = Encoding.UTF8.GetString(buffer);
				}
				else
				{
					throw new PBException ("unable to receive data, not connected");
				}


			}
			else
			{
				throw new PBException ("unable to receive data, not connected");
			}

			int start;
			// The character 0x22 is the double quote that opens the message text.
			start = returnString.IndexOf('\x0022');

			if (start!=-1)
			{
				Char cCategory;
				// The category digit sits right before the opening quote. int.Parse throws if that
				// character is not a digit.
				cCategory= returnString[start-1];

				int iCategory;
				iCategory = int.Parse(cCategory.ToString());

				int end;
				end= returnString.IndexOf('\x0022',start+1);

				// With no closing quote the text stays a single space, so case 0 still yields
				// "undefined message" and other categories yield the label followed by a space.
				string sText = " "; 
				if (end>start)
				{
					int length;
					length  = end-start-1;
					sText = returnString.Substring(start+1,length);
				}

				switch (iCategory)
				{
					case 0:
						sText = "undefined message";
						break;
					case 1:
						sText = "safety stop: "+sText;
						break;
					case 2:
						sText = "error: "+sText;
						break;
					case 3:
						sText = "temporary error: "+sText;
						break;
					case 4:
						sText = "warning: "+sText;
						break;
					case 5:
						sText = "information: "+sText;
						break;
				}
				return sText;
			}
			else
			{
				return "wrong or unknown command sent";
			}

		}
		#endregion

		#region dispose/dtor
		/// <summary>
		/// Thrown for every connection, send, receive and address-mismatch failure in this class.
		/// </summary>
		public class PBException : Exception 
		{
			public PBException (string message) : base (message){}
		}

		#region IDisposable-Members
		/// <summary>
		/// Disposes the socket and suppresses finalization. The class declares no finalizer, so
		/// Dispose(false) is only reachable from a derived class.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool m_bDisposed = false;
		private Socket m_sock;

		/// <summary>
		/// Closes the socket only on the first call with disposing true. Later calls, and any call
		/// with disposing false, leave the socket alone; both still mark the object as disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
				// If disposing equals true, dispose all managed
				// and unmanaged resources.
				if (disposing)
				{
					// Dispose managed resources.
					if (m_sock!=null)
						m_sock.Dispose();
				}
			}
			m_bDisposed = true;
		}
		#endregion
		#endregion
	}
}
