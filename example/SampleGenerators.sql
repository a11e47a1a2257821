-- Sample generators: diesel, 480/277 V, 60 Hz, 3 phases, stationary emergency, sold in the USA and Canada
INSERT INTO model(name) VALUES ('SD100'), ('SD150'), ('SD200');
INSERT INTO generator(id_model, id_voltage, id_frequency, phase, id_fuel_type, id_genset_application_level, ul2200, csa,
  alt_temp_rise_80C, alt_temp_rise_105C, alt_temp_rise_125C, alt_temp_rise_130C, alt_temp_rise_143C, alt_temp_rise_150C, alt_temp_rise_163C,
  base_alt, base_alt_derate, slope_alt_derate, base_temp, base_temp_derate, slope_temp_derate,
  base_kva, starting_kw, starting_kva, base_freq_dip_kw, base_freq_dip, k_factor, regen_kw, sub_trans_react,
  freq_x1, freq_x2, freq_x3, freq_x4, freq_t, freq_t_x1, freq_t_x2, freq_t_x3, freq_t_x4,
  alt_x1, alt_x2, alt_x3, alt_x4, alt_t, alt_t_x1, alt_t_x2, alt_t_x3, alt_t_x4) VALUES
  (1, 4, 2, 3, 1, 1, 1, 1, 70, 80, 90, 100, 105, 110, 115, 1000, 100, 1, 40, 5, 2, 125, 90, 300, 100, 25, 0.5, 20, 0.14, 1, 0, 0, 0, 3, 1, 0, 0, 0, 1, 0, 0, 0, 1, 1, 0, 0, 0),
  (2, 4, 2, 3, 1, 1, 1, 1, 105, 120, 135, 150, 158, 165, 172, 1000, 100, 1, 40, 5, 2, 187.5, 135, 450, 150, 25, 0.5, 30, 0.13, 1, 0, 0, 0, 3, 1, 0, 0, 0, 1, 0, 0, 0, 1, 1, 0, 0, 0),
  (3, 4, 2, 3, 1, 1, 1, 1, 140, 160, 180, 200, 210, 220, 230, 1000, 100, 1, 40, 5, 2, 250, 180, 600, 200, 25, 0.5, 40, 0.12, 1, 0, 0, 0, 3, 1, 0, 0, 0, 1, 0, 0, 0, 1, 1, 0, 0, 0);
INSERT INTO generator_country VALUES (1, 1), (2, 1), (3, 1), (1, 2), (2, 2), (3, 2);
