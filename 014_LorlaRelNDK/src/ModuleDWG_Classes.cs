using System;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
    /*#$NDK_BEGIN$#*/

	internal class T_DWG_Object_DimStyleControl : T_DWG_Object {
		private int numDimStyleHandles ;
		private int[] DimStyleHandles ;
		private int NULL_handle ;

		public override void ReadObject ( ref T_DWG_Bits _data
		) { unchecked {
			T_DWG_Object_DimStyleControl self = this;
			T_DWG_Handler _handle = default( T_DWG_Handler ) ; 
			self.readObjectHeader(ref _data); 
			numReactors = ( int )self.bit_read_BL( ref _data ); 
			numDimStyleHandles = ( int )self.bit_read_BS( ref _data ); 
			self.bit_read_H(ref _data,ref  _handle); 
			NULL_handle = ( int )_handle.value; 
			for ( int _r = 0 ; _r < numReactors ; _r++ ) 
				self.bit_read_H(ref _data,ref  _handle); 
			self.bit_read_H(ref _data,ref  _handle); 
			xDicObjHandle = _handle.value; 
			LorlaRel.RTL.__Global.SetLength(ref DimStyleHandles, numDimStyleHandles); {
			for (
			int _i = 0 , 
			 __stop = numDimStyleHandles -1 ; _i <= __stop ; _i++) {
				self.bit_read_H(ref _data,ref  _handle); 
				DimStyleHandles[_i] = ( int )_handle.value; 
			}
			} 
			self.readObjectTail(ref _data); 
		} }
        
        #if !PJ_VCL
		public override T_DWG_Object.MetaClass GetMetaClass() { return MetaClass.fInstance; }

        public
            class MetaClass : T_DWG_Object.MetaClass
            {
			#region Static

			internal static readonly MetaClass fInstance = new MetaClass();
			
			public static MetaClass Instance {
				get {
					return fInstance;
				}
			}

			#endregion	//	Static

		public override Type ActualType { get { unchecked { return  typeof( T_DWG_Object_DimStyleControl ) ; }}} 
		

#region MetaClass 

	public override object @new ( bool _isGraphic ) { return
	new T_DWG_Object_DimStyleControl( _isGraphic ) ; } 
	
	 public MetaClass() {
	  
	}
	#endregion  //  MetaClass 
	} 
       
        #endif
		public T_DWG_Object_DimStyleControl( bool _isGraphic ) : base( _isGraphic ) { unchecked {
			
		} }
	}
	internal class T_DWG_Object_Table_VPort : T_DWG_Object {
		private int numVPorts ;
		private int[] VPorts ;
		private int NULL_handle ;

		public override void ReadObject ( ref T_DWG_Bits _data
		) { unchecked {
			T_DWG_Object_Table_VPort self = this;
			T_DWG_Handler _handle = default( T_DWG_Handler ) ; 
			self.readObjectHeader(ref _data); 
			numReactors = ( int )self.bit_read_BL( ref _data ); 
			numVPorts = ( int )self.bit_read_BS( ref _data ); 
			self.bit_read_H(ref _data,ref  _handle); 
			NULL_handle = ( int )_handle.value; 
			for ( int _r = 0 ; _r < numReactors ; _r++ ) 
				self.bit_read_H(ref _data,ref  _handle); 
			self.bit_read_H(ref _data,ref  _handle); 
			xDicObjHandle = _handle.value; 
			LorlaRel.RTL.__Global.SetLength(ref VPorts, numVPorts); {
			for (
			int _i = 0 , 
			 __stop = numVPorts -1 ; _i <= __stop ; _i++) {
				self.bit_read_H(ref _data,ref  _handle); 
				VPorts[_i] = ( int )_handle.value; 
			}
			} 
			self.readObjectTail(ref _data); 
		} }
        
        #if !PJ_VCL
		public override T_DWG_Object.MetaClass GetMetaClass() { return MetaClass.fInstance; }

        public
            class MetaClass : T_DWG_Object.MetaClass
            {
			#region Static

			internal static readonly MetaClass fInstance = new MetaClass();
			
			public static MetaClass Instance {
				get {
					return fInstance;
				}
			}

			#endregion	//	Static

		public override Type ActualType { get { unchecked { return  typeof( T_DWG_Object_Table_VPort ) ; }}} 
		

#region MetaClass 

	public override object @new ( bool _isGraphic ) { return
	new T_DWG_Object_Table_VPort( _isGraphic ) ; } 
	
	 public MetaClass() {
	  
	}
	#endregion  //  MetaClass 
	} 
       
        #endif
		/*#$NDK_BODY$#*/
		public T_DWG_Object_Table_VPort( bool _isGraphic ) : base( _isGraphic ) { unchecked {
			
		} }
	}
	internal class T_DWG_Object_VPort : T_DWG_Object {
		private string vportName ;
		private byte isStandard ;
		private int flags ;
		private byte unknown_B002 ;
		private double secMinTargetHeight ;
		private double viewFocalLengthL12 ;
		private DRAROVEL_Point GrafViewCenter ;
		private DRAROVEL_Point3D viewDirection ;
		private DRAROVEL_Point3D viewTargetPoint ;
		private double viewHeight ;
		private double viewAspectRatio ;
		private double viewLensLength ;
		private double viewFrontClipPlane ;
		private byte isSingleBackFaceDisplayPlot ;
		private byte unknown_03 ;
		private DRAROVEL_Point GrafVPortLL ;
		private DRAROVEL_Point GrafVPortUR ;
		private byte isUCSFollow ;
		private int circlezoom ;
		private byte isFastZoom ;
		private byte isUCSIcon ;
		private byte isGridon ;
		private DRAROVEL_Point GrafGridSpacing ;
		private byte isSnapon ;
		private byte isSnapStyle ;
		private int snapIsoPair ;
		private double snapRotation ;
		private DRAROVEL_Point GrafSnapBase ;
		private DRAROVEL_Point GrafSnapSpacing ;
		private byte isUCSperViewport ;
		private DRAROVEL_Point3D UCSorigin ;
		private DRAROVEL_Point3D UCSxAxis ;
		private DRAROVEL_Point3D UCSyAxis ;
		private double UCSelevation ;
		private int numViewResolutions ;
		private uint unknown_BA08_H ;
		private uint unknown_83_H ;
		private uint unknown_35_H ;
		private uint unknown_03_H ;
		private uint UCSname_H ;
		private uint UCSbase_H ;

		public override void ReadObject ( ref T_DWG_Bits _data
		) { unchecked {
			T_DWG_Object_VPort self = this;
			T_DWG_Handler _handle = default( T_DWG_Handler ) ; 
			self.readObjectHeader(ref _data); 
			numReactors = ( int )self.bit_read_BL( ref _data ); 
			vportName = self.bit_read_T(ref _data); 
			isStandard = self.bit_read_B(ref _data); 
			flags = ( int )self.bit_read_BS( ref _data ); 
			unknown_B002 = self.bit_read_B(ref _data); 
			secMinTargetHeight = self.bit_read_BD(ref _data); 
			viewFocalLengthL12 = self.bit_read_BD(ref _data); 
			GrafViewCenter.X = self.bit_read_RD(ref _data); 
			GrafViewCenter.Y = self.bit_read_RD(ref _data); 
			viewDirection.X = self.bit_read_BD(ref _data); 
			viewDirection.Y = self.bit_read_BD(ref _data); 
			viewDirection.Z = self.bit_read_BD(ref _data); 
			viewTargetPoint.X = self.bit_read_BD(ref _data); 
			viewTargetPoint.Y = self.bit_read_BD(ref _data); 
			viewTargetPoint.Z = self.bit_read_BD(ref _data); 
			viewHeight = self.bit_read_BD(ref _data); 
			viewAspectRatio = self.bit_read_BD(ref _data); 
			viewLensLength = self.bit_read_BD(ref _data); 
			viewFrontClipPlane = self.bit_read_BD(ref _data); 
			isSingleBackFaceDisplayPlot = self.bit_read_B(ref _data); 
			unknown_03 = self.bit_read_RC(ref _data); 
			GrafVPortLL.X = self.bit_read_RD(ref _data); 
			GrafVPortLL.Y = self.bit_read_RD(ref _data); 
			GrafVPortUR.X = self.bit_read_RD(ref _data); 
			GrafVPortUR.Y = self.bit_read_RD(ref _data); 
			isUCSFollow = self.bit_read_B(ref _data); 
			circlezoom = ( int )self.bit_read_BS( ref _data ); 
			isFastZoom = self.bit_read_B(ref _data); 
			isUCSIcon = self.bit_read_B(ref _data); 
			isGridon = self.bit_read_B(ref _data); 
			GrafGridSpacing.X = self.bit_read_RD(ref _data); 
			GrafGridSpacing.Y = self.bit_read_RD(ref _data); 
			isSnapon = self.bit_read_B(ref _data); 
			isSnapStyle = self.bit_read_B(ref _data); 
			snapIsoPair = ( int )self.bit_read_BS( ref _data ); 
			snapRotation = self.bit_read_BD(ref _data); 
			GrafSnapBase.X = self.bit_read_RD(ref _data); 
			GrafSnapBase.Y = self.bit_read_RD(ref _data); 
			GrafSnapSpacing.X = self.bit_read_RD(ref _data); 
			GrafSnapSpacing.Y = self.bit_read_RD(ref _data); 
			self.bit_read_B(ref _data); 
			isUCSperViewport = self.bit_read_B(ref _data); 
			UCSorigin.X = self.bit_read_BD(ref _data); 
			UCSorigin.Y = self.bit_read_BD(ref _data); 
			UCSorigin.Z = self.bit_read_BD(ref _data); 
			UCSxAxis.X = self.bit_read_BD(ref _data); 
			UCSxAxis.Y = self.bit_read_BD(ref _data); 
			UCSxAxis.Z = self.bit_read_BD(ref _data); 
			UCSyAxis.X = self.bit_read_BD(ref _data); 
			UCSyAxis.Y = self.bit_read_BD(ref _data); 
			UCSyAxis.Z = self.bit_read_BD(ref _data); 
			UCSelevation = self.bit_read_BD(ref _data); 
			numViewResolutions = ( int )self.bit_read_BS( ref _data ); 
			self.bit_read_H(ref _data,ref  _handle); 
			unknown_BA08_H = _handle.value; 
			self.bit_read_H(ref _data,ref  _handle); 
			unknown_83_H = _handle.value; 
			self.bit_read_H(ref _data,ref  _handle); 
			unknown_35_H = _handle.value; 
			self.bit_read_H(ref _data,ref  _handle); 
			unknown_03_H = _handle.value; 
			self.bit_read_H(ref _data,ref  _handle); 
			UCSname_H = _handle.value; 
			self.bit_read_H(ref _data,ref  _handle); 
			UCSbase_H = _handle.value; 
			self.readObjectTail(ref _data); 
		} }
        
        #if !PJ_VCL
		public override T_DWG_Object.MetaClass GetMetaClass() { return MetaClass.fInstance; }

        public
            class MetaClass : T_DWG_Object.MetaClass
            {
			#region Static

			internal static readonly MetaClass fInstance = new MetaClass();
			
			public static MetaClass Instance {
				get {
					return fInstance;
				}
			}

			#endregion	//	Static

		public override Type ActualType { get { unchecked { return  typeof( T_DWG_Object_VPort ) ; }}} 
		

#region MetaClass 

	public override object @new ( bool _isGraphic ) { return
	new T_DWG_Object_VPort( _isGraphic ) ; } 
	
	 public MetaClass() {
	  
	}
	#endregion  //  MetaClass 
	} 
       
        #endif
		public T_DWG_Object_VPort( bool _isGraphic ) : base( _isGraphic ) { unchecked {
			
		} }
	}
	internal class T_DWG_Object_Table_APPID : T_DWG_Object {
		private int numApplications ;
		private int[] Applications ;
		private int NULL_handle ;

		public override void ReadObject ( ref T_DWG_Bits _data
		) { unchecked {
			T_DWG_Object_Table_APPID self = this;
			T_DWG_Handler _handle = default( T_DWG_Handler ) ; 
			self.readObjectHeader(ref _data); 
			numReactors = ( int )self.bit_read_BL( ref _data ); 
			numApplications = ( int )self.bit_read_BS( ref _data ); 
			self.bit_read_H(ref _data,ref  _handle); 
			NULL_handle = ( int )_handle.value; 
			for ( int _r = 0 ; _r < numReactors ; _r++ ) 
				self.bit_read_H(ref _data,ref  _handle); 
			self.bit_read_H(ref _data,ref  _handle); 
			xDicObjHandle = _handle.value; 
			LorlaRel.RTL.__Global.SetLength(ref Applications, numApplications); {
			for (
			int _i = 0 , 
			 __stop = numApplications -1 ; _i <= __stop ; _i++) {
				self.bit_read_H(ref _data,ref  _handle); 
				Applications[_i] = ( int )_handle.value; 
			}
			} 
			self.readObjectTail(ref _data); 
		} }
        
        #if !PJ_VCL
		public override T_DWG_Object.MetaClass GetMetaClass() { return MetaClass.fInstance; }

        public
            class MetaClass : T_DWG_Object.MetaClass
            {
			#region Static

			internal static readonly MetaClass fInstance = new MetaClass();
			
			public static MetaClass Instance {
				get {
					return fInstance;
				}
			}

			#endregion	//	Static

		public override Type ActualType { get { unchecked { return  typeof( T_DWG_Object_Table_APPID ) ; }}} 
		

#region MetaClass 

	public override object @new ( bool _isGraphic ) { return
	new T_DWG_Object_Table_APPID( _isGraphic ) ; } 
	
	 public MetaClass() {
	  
	}
	#endregion  //  MetaClass 
	} 
       
        #endif
		public T_DWG_Object_Table_APPID( bool _isGraphic ) : base( _isGraphic ) { unchecked {
			
		} }
	}
	/*#$NDK_END$#*/
   
}
