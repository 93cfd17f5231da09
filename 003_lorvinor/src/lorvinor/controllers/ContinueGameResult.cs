/*
 * Holds the outcome of a continue-game request: a ContinueGameResultType, the poker round DTO on
 * success and the communication error on failure. Instances come from the public constructor, from
 * __hx_create with an argument array, or empty from __hx_createEmpty. Access to fields by name
 * goes through __hx_getField and __hx_setField, which match the three own fields by hash and pass
 * everything else to ControllerResultBase.
 */
using System;

using haxe.lang;

namespace lorvinor.controllers
{
    public class ContinueGameResult : global::sydenor.common.controllers.infra.ControllerResultBase
    {
        /// <summary>
        /// Builds an instance without setting any field; the full constructor and __hx_createEmpty
        /// both start here.
        /// </summary>
        public ContinueGameResult(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
        {
        }
        
        
        /// <summary>
        /// Full setup runs in the static initializer, which takes the instance as a parameter.
        /// </summary>
        public ContinueGameResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.ContinueGameResultType type, global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo) : this(global::haxe.lang.EmptyObject.EMPTY)
        {
            global::lorvinor.controllers.ContinueGameResult.__hx_ctor_pf_controllers_ContinueGameResult(this, controller, type, roundInfo);
        }
        
        
        public static void __hx_ctor_pf_controllers_ContinueGameResult(global::lorvinor.controllers.ContinueGameResult instance, global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.ContinueGameResultType type, global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo)
        {
            // errorData is cleared first, then the base records the controller, then type and
            // roundInfo are stored; a caller can fill errorData only after this returns.
            instance.errorData = default(global::lorvinor.servercommunication.commerrors.PFCommError);
            global::sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(instance, controller);
            instance.type = type;
            instance.roundInfo = roundInfo;
        }
        
        
        public global::lorvinor.controllers.ContinueGameResultType type;
        
        public global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo;
        
        public global::lorvinor.servercommunication.commerrors.PFCommError errorData;
        
        /// <summary>
        /// Returns an instance with no fields set, made through the EMPTY constructor.
        /// </summary>
        public static new object __hx_createEmpty()
        {
            return new global::lorvinor.controllers.ContinueGameResult(global::haxe.lang.EmptyObject.EMPTY);
        }
        
        
        /// <summary>
        /// Expects arr in constructor order, with controller at 0, type at 1 and roundInfo at 2;
        /// each element is cast, so an element of the wrong type throws InvalidCastException.
        /// </summary>
        public static new object __hx_create(global::Array arr)
        {
            return new global::lorvinor.controllers.ContinueGameResult(((global::sydenor.common.controllers.infra.ControllerBase) (arr[0]) ), ((global::lorvinor.controllers.ContinueGameResultType) (arr[1]) ), ((global::lorvinor.data.dto.PokerRoundInfoDTO) (arr[2]) ));
        }
        
        
        public override object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            // Each case hash selects one own field and stores the cast value, returning the value
            // it was given; an unmatched hash goes to the base class.
            switch (hash)
            {
                case 1758188050:
                {
                    this.errorData = ((global::lorvinor.servercommunication.commerrors.PFCommError) (value) );
                    return value;
                }
                
                
                case 2107087836:
                {
                    this.roundInfo = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (value) );
                    return value;
                }
                
                
                case 1292432058:
                {
                    this.type = ((global::lorvinor.controllers.ContinueGameResultType) (value) );
                    return value;
                }
                
                
                default:
                {
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
            
        }
        
        
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            // Mirrors __hx_setField: the same three hashes return errorData, roundInfo or type,
            // and anything else is looked up by the base.
            switch (hash)
            {
                case 1758188050:
                {
                    return this.errorData;
                }
                
                
                case 2107087836:
                {
                    return this.roundInfo;
                }
                
                
                case 1292432058:
                {
                    return this.type;
                }
                
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
            
        }
        
        
        public override void __hx_getFields(global::Array<object> baseArr)
        {
            // Own field names are appended before the base call adds the inherited ones.
            baseArr.push("errorData");
            baseArr.push("roundInfo");
            baseArr.push("type");
            {
                base.__hx_getFields(baseArr);
            }
            
        }
        
        
    }
}
