/*
 * Number kinds; Integer makes the up-down buttons step by exactly 1.
 */
namespace ParameterControls {
 public enum enumNumberType {
  Double = 0,
  Integer = 1,
 }
}
