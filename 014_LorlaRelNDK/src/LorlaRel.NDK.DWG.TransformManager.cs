//-----------------------------------------------------------------------------
// Class provides services for transformations for block insertion and extrusion application.
//-----------------------------------------------------------------------------
using System;
using System.Text;
using System.Runtime.InteropServices;

using LorlaRel.NDK ;
using LorlaRel.RTL ;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Class provides services for transformations for block/extrusion application.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal class T_DWG_TransformManager:T_DWG_ByteUtils
    {

        /// <summary> 
        /// Calculate extrusion.
        /// </summary>
        /// <param name="_ptg">point to calculate</param>
        /// <param name="_extr">extrusion</param>
        /// <returns></returns>
        internal DRAROVEL_Point3D CalculateExtrusion(
            DRAROVEL_Point3D _ptg,
            DRAROVEL_Point3D _extr
        )
        {
            // Maps the point into a frame built from the extrusion vector W: the result is d*X +
            // t*Y + W*Z, where d and t are unit vectors perpendicular to W. W is used as given,
            // not normalized, so the point's Z is scaled by the extrusion's length. For extrusion
            // (0,0,1) the point is returned unchanged; for (0,0,-1) the point (x,y,z) becomes
            // (-x,y,-z).
            double coordX, coordY, coordZ, ex, ey, mag,
                   wx, wy, wz;

            double dx, dy, dz, tx, ty, tz, zVect, axVect, ayVect;
			double tol ;

			// If both X and Y of the extrusion are below 1/64, W is treated as close to world Z,
			// and d is built from world Y instead of world Z so the cross product does not shrink
			// toward zero length.
			tol = 1.0 / 64.0 ;//0.015625
			
			ex = Math.Abs(_extr.X);
            ey = Math.Abs(_extr.Y);

            coordX = _ptg.X;
            coordY = _ptg.Y;
            coordZ = _ptg.Z;

            wx = _extr.X;
            wy = _extr.Y;
            wz = _extr.Z;

            if (
                (ex < tol) &&
                (ey < tol)
                )
            {
                //YVector = crossProduct(wVector,XVector);
                mag = Math.Sqrt(wz*wz+wx*wx);
                // d here is Y × W normalized, (wz, 0, -wx)/|(wx,wz)|. The guard fires only when wx
                // and wz are both 0, e.g. extrusion (0, 0.01, 0); d then stays the zero vector
                // instead of becoming NaN.
                if (mag == 0.0) {mag = 1.0;};
                dx = wz / mag;
                dy = 0.0;
                dz = -wx / mag;
            }
            else
            {
                // d here is Z × W normalized, (-wy, wx, 0)/|(wx,wy)|; this branch is reached only
                // when |wx| or |wy| is at least 1/64, so mag is at least 1/64.
                mag = Math.Sqrt(wy*wy+wx*wx);
                if (mag == 0.0) {mag = 1.0;};
                dx = -wy / mag;
                dy = wx / mag;
                dz = 0.0;
            }

            //XVector = crossProduct(YVector, wVector)
            tx = wy*dz - wz*dy;
            // With tx above, t = W × d, perpendicular to both W and d; for d = (1,0,0) and W =
            // (0,0,1) it is (0,1,0).
            ty = wz*dx - wx*dz;
            tz = wx*dy - wy*dx;

            // normalization
            mag = Math.Sqrt(tx*tx+ty*ty+tz*tz);
            tx = tx / mag;
            ty = ty / mag;
            tz = tz / mag;

            // d, t and W act as the frame's axes: each output component adds the point's X times
            // d, Y times t and Z times W. zVect, axVect and ayVect hold the result's X, Y and Z in
            // that order.
            zVect = dx*coordX+tx*coordY+wx*coordZ;
            axVect = dy*coordX+ty*coordY+wy*coordZ;
            ayVect = dz*coordX+tz*coordY+wz*coordZ;

            DRAROVEL_Point3D res = __Global.GisPoint3D(zVect, axVect, ayVect);
            return res;
        }

        /// <summary>
        /// Calculate block point..
        /// </summary>
        /// <param name="_ptg">point to calculate</param>
        /// <param name="_bPoint">block definition point</param>
        /// <param name="_iPoint">block insert point</param>
        /// <param name="_scale">block scale</param>
        /// <param name="_rotation">block rotation angle</param>
        /// <returns></returns>
        internal DRAROVEL_Point3D CalculateBlock(
            DRAROVEL_Point3D _ptg,
            DRAROVEL_Point3D _bPoint,
            DRAROVEL_Point3D _iPoint,
            DRAROVEL_Point3D _scale,
            double _rotation
        )
        {
            // Subtracts the block base point in XY, scales X and Y separately, rotates by
            // _rotation in radians and adds the insertion point; Z is only scaled. Example: point
            // (2,1), base (1,1), insert (10,0), scale (2,2,1), rotation π/2 gives offset (1,0),
            // scaled (2,0), rotated to about (0,2), result about (10,2).
            DRAROVEL_Point bPoint ;
            double x, y, z;

			bPoint = new DRAROVEL_Point();
            bPoint.X = (_ptg.X-_bPoint.X);
            bPoint.Y = (_ptg.Y-_bPoint.Y);

            // Scaling comes before rotation, so a non-uniform scale stretches along the block's
            // own axes, not the drawing axes.
            x = _iPoint.X+bPoint.X*_scale.X*Math.Cos(_rotation)+
                bPoint.Y*_scale.Y*(-1)*Math.Sin(_rotation);
            y = _iPoint.Y+bPoint.X*_scale.X*Math.Sin(_rotation)+
                bPoint.Y*_scale.Y*Math.Cos(_rotation);
            z = _ptg.Z*_scale.Z;

            DRAROVEL_Point3D res = __Global.GisPoint3D(x, y, z);
            return res;
        }

        /// <summary>
        /// Normalize angle.
        /// </summary>
        /// <param name="_angle">angle to normalize</param>
        /// <returns></returns>
        internal double NormalizeAngle(double _angle)
        {
            

            // At most one shift of 2π is applied, so the result lies in [0, 2π] only for inputs
            // within one turn of that range: -π/2 becomes 3π/2, -5π becomes -3π, and exactly 2π is
            // returned as is.
            if(_angle < 0) 
                return _angle+2*Math.PI;
            
            if(_angle > 2*Math.PI) 
                return _angle-2*Math.PI;
            
            return _angle;
        }

        /// <summary>
        /// Calculate DWG arcw model. Function creates gis shape.
        /// </summary>
        /// <param name="_c">center of arc</param>
        /// <param name="_r">radius of arc</param>
        /// <param name="_sa">initial angle</param>
        /// <param name="_ea">end angle</param>
        /// <param name="_shape">new shape</param>
        internal void CalculateGisModelArc(
            DRAROVEL_Point3D _c,
            double _r,
            double _sa,
            double _ea,
            DRAROVEL_Shape _shape
        )
        {
            // Appends a polyline for a circular arc to _shape: the exact start point, one point
            // per whole degree between, then the exact end point, all with Z = 0. Angles are
            // degrees, converted to radians for Cos and Sin; when _sa > _ea the sweep wraps
            // through 360.
            int initAngle, endAngle,
                i;
            double angle;
            DRAROVEL_Point3D drawPoint;

            initAngle = (int)Math.Truncate(_sa);
            endAngle = (int)Math.Truncate(_ea);
            //first and last point
            if(_sa <= _ea)
            {
                angle = _sa;
                drawPoint = __Global.GisPoint3D(_c.X + _r*Math.Cos(angle*Math.PI/180),
                                   _c.Y + _r*Math.Sin(angle*Math.PI/180), 0);
                _shape.AddPoint3D(drawPoint);

                // Example: _sa = 10.5, _ea = 13.2 gives initAngle 10 and endAngle 13, so the loop
                // adds 11, 12 and 13 between 10.5 and 13.2. If both angles fall in the same whole
                // degree the loop adds nothing.
                for(i = 1; i <= (endAngle - initAngle); i++)
                {
                    angle = initAngle + i;
                    drawPoint = __Global.GisPoint3D (_c.X + _r*Math.Cos(angle*Math.PI/180),
                                       _c.Y + _r*Math.Sin(angle*Math.PI/180), 0);
                    _shape.AddPoint3D(drawPoint);
                }

                angle = _ea;
                drawPoint = __Global.GisPoint3D(_c.X + _r*Math.Cos(angle*Math.PI/180),
                                   _c.Y + _r*Math.Sin(angle*Math.PI/180), 0);
                _shape.AddPoint3D(drawPoint);
            }
            else
            {
                angle = _sa;
                drawPoint = __Global.GisPoint3D(_c.X + _r*Math.Cos(angle*Math.PI/180),
                                   _c.Y + _r*Math.Sin(angle*Math.PI/180), 0);
                _shape.AddPoint3D(drawPoint);

                // Wrapped case, first leg: whole degrees initAngle+1 up to 359; for _sa = 350.5
                // and _ea = 2.3 that is 351..359.
                for(i = 1; i <= (360 - initAngle - 1); i++)
                {
                    angle = initAngle + i;
                    drawPoint = __Global.GisPoint3D(_c.X + _r*Math.Cos(angle*Math.PI/180),
                                       _c.Y + _r*Math.Sin(angle*Math.PI/180), 0);
                    _shape.AddPoint3D(drawPoint);
                }

                // The counter restarts at 360 - initAngle + 1 so that angle = i - (360 -
                // initAngle) runs 1..endAngle; in the example i is 11 and 12, giving angles 1 and
                // 2 before the end point 2.3.
                for(i = (int)(360 - initAngle + 1); i <= (360 - initAngle + endAngle); i++)
                {
                    angle = i - (360 - initAngle);
                    drawPoint = __Global.GisPoint3D(_c.X + _r*Math.Cos(angle*Math.PI/180),
                                       _c.Y + _r*Math.Sin(angle*Math.PI/180), 0);
                    _shape.AddPoint3D(drawPoint);
                }

                angle = _ea;
                drawPoint = __Global.GisPoint3D(_c.X + _r*Math.Cos(angle*(Math.PI)/180),
                                   _c.Y + _r*Math.Sin(angle*(Math.PI)/180), 0);
                _shape.AddPoint3D(drawPoint);
            }
        }

        /// <summary>
        /// Calculate DWG ellipse model. Function creates gis shape.
        /// </summary>
        /// <param name="_center">center of ellipse</param>
        /// <param name="_majorAxis">major axis of ellipse</param>
        /// <param name="_axisRatio">minor/major ratio</param>
        /// <param name="_initAngle">initial angle</param>
        /// <param name="_endAngle">end angle</param>
        /// <param name="_shape">new shape</param>
        internal void CalculateGisModelEllipse(
            DRAROVEL_Point3D _center,
            DRAROVEL_Point3D _majorAxis,
            double _axisRatio,
            double _initAngle,
            double _endAngle,
            DRAROVEL_Shape _shape
        )
        {
            // Appends a polyline for an elliptical arc to _shape in the same start, whole-degree,
            // end pattern as CalculateGisModelArc. Each angle is a polar angle in degrees from the
            // major axis: the point lies at the ellipse's polar radius, is rotated by the major
            // axis direction and shifted by the center, with Z = 0.
            DRAROVEL_Point3D mAxis, mAxisB, c;
            double mAxisAngle,
                mDist, nDist,
                ecc;
            int initAngle, endAngle,
                i;
            double angle;
            DRAROVEL_Point3D drawPoint;
            double Nang;

            //major axis
            mAxis = __Global.GisPoint3D(_center.X + _majorAxis.X, 
                           _center.Y + _majorAxis.Y, 0);

            const double _inv = Math.PI/180;

            // Atan2 gives the full direction in (-π, π]. When both components are zero, the rotation
            // is taken as 0.
            if( _majorAxis.X != 0 || _majorAxis.Y != 0 ) 
                mAxisAngle = Math.Atan2(_majorAxis.Y, _majorAxis.X);
            else
                mAxisAngle = 0;

            // mDist, taken from the center and the major-axis end point, serves as the semi-major
            // length a; nDist = a * _axisRatio is the semi-minor length b.
            mDist = __Global.GisPoint2Point3D(_center, mAxis);
            nDist = mDist*_axisRatio;

            // Eccentricity e = sqrt(1 - b²/a²), set to 0 directly when the squares are equal (a
            // circle). For a = 2, b = 1, e = sqrt(0.75), about 0.866.
            if( Math.Pow(nDist, 2)!=Math.Pow(mDist, 2) )
                ecc = Math.Sqrt(1-Math.Pow(nDist, 2)/Math.Pow(mDist, 2));
            else
                ecc = 0;

            initAngle = (int)Math.Truncate(_initAngle);
            endAngle = (int)Math.Truncate(_endAngle);
            //first and last point
            if(_initAngle <= _endAngle)
            {
                angle = _initAngle;
                // Polar radius about the center: r = b / sqrt(1 - e²cos²θ). At θ = 0 it is b /
                // sqrt(1 - e²) = a and at θ = 90 it is b, so 2 and 1 in the example; with e = 0
                // every angle gives b.
                Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                               Nang*Math.Sin(angle*_inv), 0);

                // 2D rotation by mAxisAngle turns the major-axis-aligned point into drawing
                // orientation; for a major axis along +Y (π/2) the point (r,0) becomes (0,r).
                c = __Global.GisPoint3D ( mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle), 0);
                drawPoint = __Global.GisPoint3D ( _center.X + c.X, _center.Y + c.Y, 0 );
                _shape.AddPoint3D(drawPoint);

                for(i = 1; i <= (endAngle - initAngle); i++)
                {
                    angle = initAngle + i;
                    Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                    mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                                   Nang*Math.Sin(angle*_inv), 0);

                    c = __Global.GisPoint3D ( mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                    mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle) , 0);
                    drawPoint = __Global.GisPoint3D ( _center.X + c.X, _center.Y + c.Y, 0 );
                    _shape.AddPoint3D(drawPoint);
                }

                angle = _endAngle;
                Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                               Nang*Math.Sin(angle*_inv), 0);

                c = __Global.GisPoint3D ( mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle) , 0);
                drawPoint = __Global.GisPoint3D ( _center.X + c.X, _center.Y + c.Y, 0 );
                _shape.AddPoint3D(drawPoint);
            }
            else
            {
                angle = _initAngle;
                Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                               Nang*Math.Sin(angle*_inv), 0);

                c = __Global.GisPoint3D(mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle) , 0);
                drawPoint = __Global.GisPoint3D ( _center.X + c.X, _center.Y + c.Y, 0 );
                _shape.AddPoint3D(drawPoint);

                // This leg runs up to and including 360, so for _initAngle = 350.5 it covers
                // 351..360 before the next leg continues at 1.
                for(i = 1; i <= (360 - initAngle); i++)
                {
                    angle = initAngle + i;
                    Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                    mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                                   Nang*Math.Sin(angle*_inv), 0);

                    c = __Global.GisPoint3D(mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                    mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle), 0);
                    drawPoint = __Global.GisPoint3D(_center.X + c.X, _center.Y + c.Y, 0);
                    _shape.AddPoint3D(drawPoint);
                }

                for(i = (int)(360 - initAngle + 1); i <= (360 - initAngle + endAngle); i++)
                {
                    angle = i - (360 - initAngle);
                    Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                    mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                                   Nang*Math.Sin(angle*_inv), 0);

                    c = __Global.GisPoint3D(mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                    mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle), 0);
                    drawPoint = __Global.GisPoint3D(_center.X + c.X, _center.Y + c.Y, 0);
                    _shape.AddPoint3D(drawPoint);
                }

                angle = _endAngle;
                Nang = nDist / Math.Sqrt(1-Math.Pow(ecc, 2)*Math.Pow(Math.Cos(angle*_inv), 2));
                mAxisB = __Global.GisPoint3D(Nang*Math.Cos(angle*_inv), 
                               Nang*Math.Sin(angle*_inv), 0);

                c = __Global.GisPoint3D(mAxisB.X*Math.Cos(mAxisAngle)-mAxisB.Y*Math.Sin(mAxisAngle),
                                mAxisB.X*Math.Sin(mAxisAngle)+mAxisB.Y*Math.Cos(mAxisAngle), 0);
                drawPoint = __Global.GisPoint3D(_center.X + c.X, _center.Y + c.Y, 0);
                _shape.AddPoint3D(drawPoint);
            }
        }
    }

    /// <summary>
    /// Foundation DWG object.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal class T_DWG_Object:T_DWG_TransformManager
     {
        protected internal uint typeId       ;
        /// <summary>
        /// Filled from the header; assignHeader resets it to 0, and BuildShape writes the sender's
        /// handle as the UID field.
        /// </summary>
        protected internal uint handle       ;
        protected internal int layerHandleCode;
        /// <summary>
        /// A value of 0 makes readObjectTail read one extra handle into subEntityHandle.
        /// </summary>
        protected internal int       mode         ;
        protected internal int layerHandle   ;
        protected internal int color          ;
        /// <summary>
        /// Count of reactor handles readObjectTail reads past.
        /// </summary>
        protected internal int numReactors    ;
        /// <summary>
        /// When false, readObjectTail reads two extra handles.
        /// </summary>
        protected internal bool noLinks       ;
        protected internal double  lineTypeScale; 
        /// <summary>
        /// lineTypeFlags and plotStyleFlags equal to 3 each make the tail read one more handle.
        /// </summary>
        protected internal int lineTypeFlags  ; 
        protected internal int plotStyleFlags ; 
        /// <summary>
        /// Any value above 0 makes BuildShape hide the shape.
        /// </summary>
        protected internal uint invisible    ;
        protected internal byte lineWeight    ;
        protected internal int sizeInBits;
    	
        protected internal uint subEntityHandle;
        protected internal uint xDicObjHandle;


        /// <summary>
        /// Flag that decides whether its part of graphics.
        /// </summary>
        protected internal bool graphicsFlag = false;
        
        /// <summary>
        /// Check if object is valid.
        /// </summary>
        protected internal bool   isValid = false;

        /// <summary>
        /// Flag used to optimize memory usage.
        /// </summary>
        protected internal bool allowFree = false;

        /// <summary>
        /// Object´s header reading function.
        /// </summary>
        /// <param name="_data">file to process</param>
        protected internal void readObjectHeader(
            ref T_DWG_Bits _data
        )
        {
            // Each bit_read call advances _data, so calls must follow the stream layout or every
            // later field is misread. mode, numReactors, noLinks, lineTypeFlags and plotStyleFlags
            // read here steer readObjectTail, so the header must be read first.
            T_DWG_Object T = this;

            int i;
            T_DWG_Handler handleStruct;

            handleStruct = default(T_DWG_Handler);

            sizeInBits    =  (int)bit_read_RL(ref _data);
            bit_read_H(ref _data, ref handleStruct);
            handle        = handleStruct.value;
            // Its return value is dropped; the call only advances the stream past that field.
            bit_read_X(ref _data) ;

            // graphics?
            if(graphicsFlag)
            {
                uint n;

                // When the flag bit is set, a count follows and that many bytes are skipped, e.g.
                // a count of 4 consumes four RC reads. Objects without graphicsFlag skip this
                // block, leaving those fields at 0 or false.
                if(bit_read_B(ref _data)>0)
                {
                    n = bit_read_RL(ref _data);
                    for(i = 0; i<n; i++)
                        bit_read_RC(ref _data);
                }
                mode = bit_read_BB(ref _data) ;
                numReactors = (int)bit_read_BL(ref _data);
                noLinks = (bit_read_B(ref _data) == 1) ;
                color = (int)bit_read_BS(ref _data);
                lineTypeScale = bit_read_BD(ref _data);
                lineTypeFlags = bit_read_BB(ref _data);
                plotStyleFlags = bit_read_BB(ref _data);
                invisible = bit_read_BS(ref _data);
                lineWeight = bit_read_RC(ref _data);
            }
        }

        /// <summary>
        /// Object´s taril reading function.
        /// </summary>
        /// <param name="_data">file to process</param>
        protected internal void readObjectTail(ref T_DWG_Bits _data)
        {
            // With defaults of a non-graphics object (mode 0, numReactors 0, noLinks false) this
            // reads five handles: subentity, extended dictionary, two links and layer.
            // handleStruct is reused for every read, so each value is copied out right after its
            // read.
            T_DWG_Object T = this;

            int i;
            T_DWG_Handler handleStruct;

            handleStruct = default(T_DWG_Handler);

            if(mode == 0)
			{
                T.bit_read_H(ref _data, ref handleStruct);
                subEntityHandle = handleStruct.value;
			}

            // Reactor handles only advance the stream; each read overwrites the last.
            for(i = 0; i<numReactors; i++)
                T.bit_read_H(ref _data, ref handleStruct);

            T.bit_read_H(ref _data, ref handleStruct);
            xDicObjHandle = handleStruct.value;

            if(!noLinks)
            {
                T.bit_read_H(ref _data, ref handleStruct);
                T.bit_read_H(ref _data, ref handleStruct);
            }

            T.bit_read_H(ref _data, ref handleStruct);
            layerHandleCode = handleStruct.code;
            layerHandle     = (int)handleStruct.value;

            if(lineTypeFlags == 3) // byLayer
                T.bit_read_H(ref _data, ref handleStruct);

            if(plotStyleFlags == 3) // byLayer
                T.bit_read_H(ref _data, ref handleStruct);
        }



        /// <summary>
        /// Assign header from another object.
        /// </summary>
        /// <param name="_obj">object to assign from</param>
        protected internal void assignHeader(T_DWG_Object _obj)
        {
            // Copies seven display attributes from _obj and clears the handle to 0; mode,
            // numReactors, noLinks, sizeInBits, layerHandleCode, the other handles and the three
            // flags keep their values.
            handle        = 0;
            color         = _obj.color;
            lineTypeScale = _obj.lineTypeScale;
            lineTypeFlags = _obj.lineTypeFlags;
            plotStyleFlags= _obj.plotStyleFlags;
            invisible     = _obj.invisible;
            lineWeight    = _obj.lineWeight;
            layerHandle   = _obj.layerHandle;
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="_isGraphic"></param>
        public T_DWG_Object(bool _isGraphic)
        {
            // graphicsFlag decides whether readObjectHeader reads the graphics block.
            graphicsFlag = _isGraphic;
            isValid      = false;   // fake flag not read from file.
            allowFree    = false;   // resource collector will not release allocated memory.
        }

        /// <summary>
        /// Do not call dirctly.
        /// A reader´s for DWG object. Must me overrided in child class.
        /// </summary>
        /// <param name="_data">file to process</param>
        public virtual void ReadObject(ref T_DWG_Bits _data)
        {
            T_DWG_Object T = this;

            // Only the common header is consumed here; readObjectTail is not called, so the handle
            // section stays unread unless a caller or override reads it.
            T.readObjectHeader(ref _data);
        }

        /// <summary>
        /// c.o.
        /// </summary>
        public virtual void ApplyExtrusion()
        {

        }

        /// <summary>
        /// c.o.
        /// </summary>
        /// <param name="_bPoint"></param>
        /// <param name="_iPoint"></param>
        /// <param name="_scale"></param>
        /// <param name="_rotation"></param>
        public virtual void ApplyBlock(
            DRAROVEL_Point3D _bPoint,
            DRAROVEL_Point3D _iPoint,
            DRAROVEL_Point3D _scale,
            double _rotation
        )
        {
        }



        /// <summary>
        /// c.o.
        /// </summary>
        /// <returns></returns>
        public virtual DRAROVEL_ShapeType GetShapeType()
        {
            return DRAROVEL_ShapeType.gisShapeTypeUnknown;
        }


        /// <summary>
        /// c.o.
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_shp"></param>
        public virtual void BuildShape(object _sender, DRAROVEL_Shape _shp)
        {
            // The UID comes from _sender's handle, not this object's, so a _sender that is not a
            // T_DWG_Object throws InvalidCastException and a null one throws
            // NullReferenceException.
            _shp.IsHidden = (invisible > 0)  ;
            _shp.SetField("UID", ((T_DWG_Object)_sender).handle );
        }

        /// <summary>
        /// c.o.
        /// </summary>
        public virtual T_DWG_Object Clone()
        {
            // Only graphicsFlag carries over; no header fields are copied, and isValid and
            // allowFree start false as in the constructor.
            T_DWG_Object X = new T_DWG_Object(graphicsFlag);
            return X;
        }


        [ StructLayout( LayoutKind.Auto )]
        public class MetaClass {
            internal static readonly MetaClass
            fInstance = new MetaClass();

            public MetaClass()
            {
            }

            // singleton // 
            public static MetaClass Instance {
                get {
                    return fInstance;
                }
            }
            public virtual System.Type ActualType {
                get {
                    return typeof( T_DWG_Object );
                }
            }
            public virtual Object @new (
               bool _isGraphic
            ) {
                return new T_DWG_Object( _isGraphic );
            }
        }
        public virtual MetaClass GetMetaClass(
        ) {
            return MetaClass.fInstance;
        }
    }


    /// <summary>
    /// Foundation DWG file reader.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal abstract class T_DWG_FileReader:T_DWG_ByteUtils
    {
        protected DRAROVEL_DWGFile dwgFile;
        public abstract void Read();
        public T_DWG_FileReader(DRAROVEL_DWGFile _dwgFile)
        { dwgFile = _dwgFile; }
        [ StructLayout( LayoutKind.Auto )]
        public class MetaClass {
            internal static readonly T_DWG_FileReader.MetaClass
            fInstance = new T_DWG_FileReader.MetaClass();

            public MetaClass()
            {
            }

            // singleton //
            public static MetaClass Instance {
                get {
                    return fInstance;
                }
            }
            public virtual System.Type ActualType {
                get {
                    return typeof( T_DWG_FileReader );
                }
            }
            public virtual Object @new (
                DRAROVEL_DWGFile _dwgFile
            ) {
                throw new Exception( GisResource.GetString( "GIS_MSG_262"));
            }
        }
        public virtual MetaClass GetMetaClass(
        ) {
            return MetaClass.fInstance;
        }
    }
}
